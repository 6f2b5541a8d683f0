// Stand-in for the Unity engine's yield instructions; the engine's frame loop resumes the
// coroutines that wait on them.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>What StartCoroutine returns; yielding it waits for that coroutine to end.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal Engine.Routine routine;
	}

	public class AsyncOperation : YieldInstruction
	{
	}
}
