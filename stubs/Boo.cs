// Stand-in for the Boo runtime (Boo.Lang.dll) that UnityScript converted to C# calls: only the array index rule.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's rule: a negative index counts from the end of the array.
		public static int NormalizeArrayIndex(Array array, int index)
		{
			return index < 0 ? index + array.Length : index;
		}
	}
}
