using UnityEngine;

namespace View.UpgradesScreen
{
	/// <summary>
	/// The upgrades screen; its menu button leads back to the menu.
	/// </summary>
	public class UpgradesScreenView : AbstractView
	{
		public GameObject menuButton;

		protected override void OnClick(GameObject hit)
		{
			if (hit == menuButton)
			{
				Messenger.Broadcast("MENU_SCREEN");
			}
		}
	}
}
