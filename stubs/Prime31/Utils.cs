// Stand-in for Prime31's Utils: logObject writes an object (a list item by item) through Debug.Log.
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is IEnumerable items && !(obj is string))
				Debug.Log("[" + string.Join(", ", items.Cast<object>().Select(o => o == null ? "null" : o.ToString())) + "]");
			else
				Debug.Log(obj == null ? "null" : obj.ToString());
		}
	}
}
