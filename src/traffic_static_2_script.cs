/*
 * Hides this object's children once it moves past x = 100 and shows them again when it comes back
 * below. The two flags make each switch run once per crossing rather than every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class traffic_static_2_script : MonoBehaviour
{
    public bool coins_visible;
    private bool active_childs;
    private bool inactive_childs;

    /// <summary>
    /// Both flags start true, so the first frame applies whichever state fits the current position.
    /// </summary>
    public traffic_static_2_script()
    {
        active_childs = true;
        inactive_childs = true;
    }

    public virtual void Update()
    {
        // At exactly x = 100 neither position test passes, so the children keep their current
        // state.
        if (!(transform.position.x <= 100) && active_childs)
        {
            foreach (Transform child in transform)
            {
                child.active = false;
                active_childs = false;
                inactive_childs = true;
            }
        }
        else if (inactive_childs && !(transform.position.x >= 100))
        {
            foreach (Transform child in transform)
            {
                child.active = true;
                active_childs = true;
                inactive_childs = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
