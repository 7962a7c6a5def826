// Stands in for UnityScript's runtime library: playerRandomMovement.cs names its namespace and
// uses nothing from it.
namespace UnityScript.Lang
{
	public static class Extensions
	{
	}
}
