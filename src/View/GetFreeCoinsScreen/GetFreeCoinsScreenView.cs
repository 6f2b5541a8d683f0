using System;
using System.Collections.Generic;
using UnityEngine;

namespace View.GetFreeCoinsScreen
{
	/// <summary>
	/// The free coins screen: a button for each way to earn free coins, showing what it pays and
	/// hidden once it has paid; and buttons to the coin store, the encyclopedia and the menu.
	/// </summary>
	public class GetFreeCoinsScreenView : AbstractView
	{
		public GameObject getCoinsButton;
		public GameObject encyclopediaButton;
		public GameObject menuButton;

		[IoC.Inject]
		public GetFreeCoinsScreenPresentation presentation { private get; set; }

		private Dictionary<GameObject, FreeCoinsTypes> rewards = new Dictionary<GameObject, FreeCoinsTypes>();

		public override void Start()
		{
			base.Start();
			foreach (FreeCoinsTypes type in Enum.GetValues(typeof(FreeCoinsTypes)))
			{
				if (type != FreeCoinsTypes.DebugExtraCoins)
				{
					GameObject button = new GameObject(type.ToString());
					button.transform.parent = transform;
					button.AddComponent<UILabel>().text = presentation.GetFreeCoinValue(type).ToString();
					rewards[button] = type;
				}
			}
			DisplayRewards();
		}

		private void DisplayRewards()
		{
			foreach (KeyValuePair<GameObject, FreeCoinsTypes> entry in rewards)
			{
				entry.Key.SetActive(!presentation.GetFreeCoinsRewarded(entry.Value));
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (rewards.ContainsKey(hit))
			{
				presentation.RewardFreeCoins(rewards[hit]);
				DisplayRewards();
			}

			if (hit == getCoinsButton)
			{
				presentation.GetMoreCoins();
			}

			if (hit == encyclopediaButton)
			{
				presentation.Encyclopedia();
			}

			if (hit == menuButton)
			{
				presentation.Menu();
			}
		}
	}
}
