// Replacement for Boo.Lang.Runtime, not the real library: only Boo's `+` that the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// The `+` of UnityScript on a string: the two values joined as text.
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}
