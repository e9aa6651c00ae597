/*
 * A Unity component whose start, update, leaderboard, authentication and score-reporting methods
 * all have empty bodies, so attaching it changes nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GameStore : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void DoLeaderboard()
    {
    }

    public virtual void ProcessAuthentication(bool success)
    {
    }

    public virtual void reportScoreToBoard()
    {
    }

    public virtual void ReportScore(bool success)
    {
    }

    public virtual void Main()
    {
    }
}
