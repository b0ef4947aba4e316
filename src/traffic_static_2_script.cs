using System.Collections;
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class traffic_static_2_script : MonoBehaviour
{
    public bool coins_visible;
    private bool active_childs;
    private bool inactive_childs;

    public traffic_static_2_script()
    {
        active_childs = true;
        inactive_childs = true;
    }

    public virtual void Update()
    {
        Transform current1;
        IEnumerator enumerator1;
        Transform current2;
        IEnumerator enumerator2;
        // Hides all children once past x 100, shows them again at or below it; each flag stops the
        // same branch repeating every frame.
        if (!(transform.position.x <= 100) && active_childs)
        {
            enumerator1 = UnityRuntimeServices.GetEnumerator(transform);
            while (enumerator1.MoveNext())
            {
                object obj1 = enumerator1.Current;
                if (!(obj1 is Transform))
                    obj1 = RuntimeServices.Coerce(obj1, typeof (Transform));
                current1 = (Transform)obj1;
                current1.active = false;
                UnityRuntimeServices.Update(enumerator1, current1);
                // Flags are set inside the loop, so with no children neither flag changes and the
                // branch reruns each frame.
                active_childs = false;
                inactive_childs = true;
            }
        }
        else if (inactive_childs && !(transform.position.x >= 100))
        {
            enumerator2 = UnityRuntimeServices.GetEnumerator(transform);
            while (enumerator2.MoveNext())
            {
                object obj2 = enumerator2.Current;
                if (!(obj2 is Transform))
                    obj2 = RuntimeServices.Coerce(obj2, typeof (Transform));
                current2 = (Transform)obj2;
                current2.active = true;
                UnityRuntimeServices.Update(enumerator2, current2);
                active_childs = true;
                inactive_childs = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
