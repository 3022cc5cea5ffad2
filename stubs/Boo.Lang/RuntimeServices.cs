// Replacement for Boo's runtime helper: only the member the game scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's "+" on strings: concatenation.
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
