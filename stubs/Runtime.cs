// Stand-in for the script runtime that the Unity engine bundles for scripts converted from
// UnityScript (Boo.Lang.Runtime and UnityScript.Lang); no registry serves it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType) => toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
    }
}

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();
        public Array(IEnumerable collection) { foreach (var item in collection) items.Add(item); }
        public object this[int index] { get => items[index]; set => items[index] = value; }
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj) => ((IEnumerable)obj).GetEnumerator();
        /// <summary>Writes a changed value-type item back; the items enumerated here are objects, so there is nothing to write.</summary>
        public static void Update(IEnumerator e, object value) { }
    }
}
