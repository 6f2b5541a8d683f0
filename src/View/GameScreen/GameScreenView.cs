using UnityEngine;

namespace View.GameScreen
{
	/// <summary>
	/// The game screen's pause button. While the game screen shows, the device's back key pauses
	/// the game too.
	/// </summary>
	public class GameScreenView : AbstractView
	{
		public GameObject pauseButton;

		public override void Start()
		{
			base.Start();
			Messenger.AddListener(Messages.BACK_BUTTON, BackButton);
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == pauseButton)
				Messenger.Broadcast("GAMESCREEN_PAUSE");
		}

		private void BackButton()
		{
			if(gameObject.activeInHierarchy)
				Messenger.Broadcast("GAMESCREEN_PAUSE");
		}
	}
}
