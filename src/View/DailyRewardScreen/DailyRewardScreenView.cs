using UnityEngine;

namespace View.DailyRewardScreen
{
	/// <summary>
	/// The daily reward screen; its collect button leads on to the menu.
	/// </summary>
	public class DailyRewardScreenView : AbstractView
	{
		public GameObject collectButton;

		[IoC.Inject]
		public DailyRewardScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == collectButton)
			{
				presentation.CollectButton();
			}
		}
	}
}
