// Stand-in for UnityScript's Array (UnityScript.Lang.Array): only the members the game's
// scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public static explicit operator Array(System.Array array)
		{
			Array result = new Array();
			foreach (object item in array)
				result.items.Add(item);
			return result;
		}

		public int length { get { return items.Count; } }

		public object this[int index] {
			get { return items[index]; }
			set { items[index] = value; }
		}

		// A new array of that element type holding the elements.
		public System.Array ToBuiltin(System.Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++)
				result.SetValue(items[i], i);
			return result;
		}
	}
}
