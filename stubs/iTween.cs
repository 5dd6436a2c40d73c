// Stand-in for the iTween animation plug-in: MoveTo puts the object at its target "position" at
// once; there is no tweening.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeOutQuint, easeInOutBack }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        target.transform.position = (Vector3)args["position"];
    }
}
