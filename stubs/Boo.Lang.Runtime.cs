// Stand-in for Boo.Lang.Runtime.RuntimeServices, the Boo language's runtime (not served): only the
// helpers that the game's compiled scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, object right)
		{
			return left + right;
		}

		public static bool EqualityOperator(object left, object right)
		{
			return Equals(left, right);
		}

		/// <summary>Boo's truth of a value: a bool is itself, anything else is true unless null.</summary>
		public static bool ToBool(object value)
		{
			return value is bool ? (bool)value : value != null;
		}
	}
}
