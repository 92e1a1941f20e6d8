// Stand-in for Boo.Lang's runtime (the UnityScript runtime that the decompiled scripts call);
// Boo.Lang is not served here.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's string + value.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
