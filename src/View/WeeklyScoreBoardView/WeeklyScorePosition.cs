/*
 * Holds one sprite for each rank change (up, down, same or new), serializable so Unity can store
 * and assign them.
 */
namespace View.WeeklyScoreBoardView
{
	[System.Serializable]
	public struct WeeklyScorePosition
	{
		public UnityEngine.GameObject upSprite;
		public UnityEngine.GameObject downSprite;
		public UnityEngine.GameObject sameSprite;
		public UnityEngine.GameObject newSprite;
	}
}
