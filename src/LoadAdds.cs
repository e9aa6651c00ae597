/*
 * Spawns one instance of the intstAdds prefab at the origin on start and keeps it in add. If add
 * already holds something, that object is destroyed first, so only the new instance stays
 * referenced.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LoadAdds : MonoBehaviour
{
    public GameObject intstAdds;

    public object add;

    public virtual void Start()
    {
        if (RuntimeServices.EqualityOperator(add, null))
        {
            add = (GameObject)UnityEngine.Object.Instantiate(intstAdds, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else
        {
            object addObject = add;
            // The reference is typed as object, so it is converted to a UnityEngine.Object before
            // Destroy can take it.
            if (!(addObject is UnityEngine.Object)) addObject = RuntimeServices.Coerce(addObject, typeof(UnityEngine.Object));
            UnityEngine.Object.Destroy((UnityEngine.Object)addObject);
            add = (GameObject)UnityEngine.Object.Instantiate(intstAdds, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
