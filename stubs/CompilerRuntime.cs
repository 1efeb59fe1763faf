// Stand-in for the two UnityScript/Boo compiler runtime helpers that the converted scripts call;
// no registry here serves Boo.Lang or UnityScript.Lang.
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>String concatenation: "Level " and 1 give "Level 1".</summary>
		public static string op_Addition (string lhs, object rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The integer that the text holds: "07" gives 7.</summary>
		public static int parseInt (string value) => int.Parse (value, NumberStyles.Integer, CultureInfo.InvariantCulture);
	}
}
