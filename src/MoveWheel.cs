/*
 * Runs a cannon or HUD role chosen by the object's tag and checks every role each frame, and
 * Escape quits the application. A cannon-tagged object is rotated to Power.angel. Tagged GUIText
 * objects show power, rounded angelS, a fixed heading or the running score. Each text role blanks
 * itself once the main camera's x passes 0, or 1 for score, so these texts show only while the
 * camera sits near its start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MoveWheel : MonoBehaviour
{
    public Power power;

    public Stars start;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
        if (gameObject.tag == "cannon") gameObject.transform.rotation = Quaternion.Euler(0, 0, Power.angel);
        if (gameObject.tag == "Power")
        {
            guiText.text = RuntimeServices.op_Addition(Power.power, string.Empty);
            if (!(GameObject.Find("Main Camera").transform.position.x <= 0)) guiText.text = string.Empty;
        }

        if (gameObject.tag == "Angel")
        {
            guiText.text = RuntimeServices.op_Addition(Mathf.Round(Power.angelS), string.Empty);
            if (!(GameObject.Find("Main Camera").transform.position.x <= 0)) guiText.text = string.Empty;
        }

        if (gameObject.tag == "Power_head")
        {
            if (!(GameObject.Find("Main Camera").transform.position.x <= 0)) guiText.text = string.Empty;
            else guiText.text = RuntimeServices.op_Addition(typeof(Power), string.Empty);
        }

        if (gameObject.tag == "Angel_Head")
        {
            if (!(GameObject.Find("Main Camera").transform.position.x <= 0)) guiText.text = string.Empty;
            else guiText.text = "Score";
        }

        if (gameObject.tag == "score")
        {
            // The shown score adds the finished levels to the current one. At level 3 with scoreL1
            // 1000, scoreL2 800 and score 500 it shows 2300. At level 1 it shows scoreL1, which
            // BestScore copies from score each frame.
            if (!(GameObject.Find("Main Camera").transform.position.x <= 1)) guiText.text = string.Empty;
            else if (Power.level == 1) guiText.text = RuntimeServices.op_Addition(Stars.scoreL1, string.Empty);
            else if (Power.level == 2) guiText.text = RuntimeServices.op_Addition(Stars.scoreL1 + Stars.score, string.Empty);
            else if (Power.level == 3) guiText.text = RuntimeServices.op_Addition((Stars.scoreL1 + Stars.score) + Stars.scoreL2, string.Empty);
        }
    }

    public virtual void Main()
    {
    }
}
