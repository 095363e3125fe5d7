// Stand-in for the Boo language runtime, which no registry here serves: the one operator that
// the game's converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
