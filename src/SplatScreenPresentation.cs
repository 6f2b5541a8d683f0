using System.Collections;
using UnityEngine;
using IoC;

/// <summary>
/// A splat over the whole screen, orange or green, shown for a while and then hidden again.
/// </summary>
public class SplatScreenPresentation : AbstractPresentation, IInitialize
{
	private const float SPLAT_LENGTH = 2.4f;

	public bool orange { get; private set; }

	public bool green { get; private set; }

	public void OnInject()
	{
		Messenger.AddListener(UIMessages.SPLAT_SCREEN_ORANGE, Orange);
		Messenger.AddListener(UIMessages.SPLAT_SCREEN_GREEN, Green);
	}

	protected override void SetScreen()
	{
		analyticsScreen = "SPLAT_SCREEN";
		screen = screenModel.splatScreen;
	}

	private void Orange()
	{
		orange = true;
		green = false;
		Splat();
	}

	private void Green()
	{
		green = true;
		orange = false;
		Splat();
	}

	/// <summary>
	/// Hidden first, so a splat over a splat shows in its own colour.
	/// </summary>
	private void Splat()
	{
		HideScreen();
		DisplayScreen();
		Coroutiner.StartCoroutine(HideSplat());
	}

	private IEnumerator HideSplat()
	{
		yield return new WaitForSeconds(SPLAT_LENGTH);
		HideScreen();
	}
}
