// Stand-in for the script runtime that the Unity engine bundles for scripts converted from
// UnityScript (UnityScript.Lang); no registry serves it.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();
        public Array(IEnumerable collection) { foreach (var item in collection) items.Add(item); }
        public object this[int index] { get => items[index]; set => items[index] = value; }
    }
}
