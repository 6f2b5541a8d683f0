using UnityEngine;
using IoC;

/// <summary>
/// The ultimate mystery box reveal, shown when a run ends with a box earned by the daily challenge
/// streak. Opening it awards the prize drawn; closing it goes on to the regular box check.
/// </summary>
public class UltimateMysteryBoxScreenPresentation : AbstractPresentation, IInitialize
{
	[Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }

	#region Implementation of IInitialize
	public void OnInject ()
	{
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_SCREEN", DisplayScreen);
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN", HideScreen);
	}
	#endregion
	#region Overrides of AbstractPresentation
	protected override void SetScreen ()
	{
		analyticsScreen = "ULTIMATE_MYSTERY_BOX";
		screen = screenModel.ultimateMysteryBoxScreen;
	}
	#endregion

	public void ViewPrizes ()
	{
		Messenger.Broadcast ("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN");
	}

	public void AwardPrize ()
	{
		Messenger.Broadcast ("AWARD_ULTIMATE_MYSTERY_BOX_PRIZE");
	}

	public void CloseScreen ()
	{
		HideScreen();
		Messenger.Broadcast ("CHECK_MYSTERY_BOX");
	}

	/// <summary>
	/// After the award, a treasure already owned reads as the area skips given in its place.
	/// </summary>
	public UltimateMysteryBoxPrize GetPrize ()
	{
		return ultimateMysteryBoxModel.ultimateMysteryBoxPrize;
	}

	public int GetPrizeAmount ()
	{
		return ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
	}
}
