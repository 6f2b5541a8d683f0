// Stand-in for the Unity Test Tools' result state, which the game's test result interface names.
namespace UnityTest
{
	public enum TestResultState
	{
	}
}
