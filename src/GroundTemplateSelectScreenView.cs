/*
 * Shows three ground-template buttons whose sprite names come from the presentation, or asks the
 * presentation to hide the screen when it reports nothing to display. Display runs on Start, on
 * each later enable once the presentation is injected, and again whenever the presentation's
 * updateDisplay property fires. Clicks pass the button's index, 0 to 2, back to the presentation.
 */
using IoC;
using UnityEngine;
using View;

public class GroundTemplateSelectScreenView : AbstractView
{
	public GameObject groundTemplateButton1;
	public GameObject groundTemplateNew1;
	public GameObject groundTemplateButton2;
	public GameObject groundTemplateNew2;
	public GameObject groundTemplateButton3;
	public GameObject groundTemplateNew3;
	private UISprite templateSprite1;
	private UISprite templateSprite2;
	private UISprite templateSprite3;

	[Inject]
	public GroundTemplateSelectScreenPresentation presentation { private get; set; }

	public override void Start()
	{
		base.Start();
		Display();
		presentation.RegisterPropertyUpdate(presentation.updateDisplay, Display);
	}

	public override void OnEnable()
	{
		base.OnEnable();
		// OnEnable can run before Start on first activation, so Display is skipped until the
		// presentation has been injected.
		if (presentation == null)
			return;
		Display();
	}

	private void Display()
	{
		if (presentation.DisplayNextAvailableGroundTemplates())
			SetUpSprites();
		else
			presentation.Hide();
	}

	private void SetUpSprites()
	{
		templateSprite1 = groundTemplateButton1.GetComponent<UISprite>();
		templateSprite1.spriteName = presentation.GetGroundTemplateSprites(0);
		templateSprite2 = groundTemplateButton2.GetComponent<UISprite>();
		templateSprite2.spriteName = presentation.GetGroundTemplateSprites(1);
		templateSprite3 = groundTemplateButton3.GetComponent<UISprite>();
		templateSprite3.spriteName = presentation.GetGroundTemplateSprites(2);
		SetNewActive(0, groundTemplateNew1);
		SetNewActive(1, groundTemplateNew2);
		SetNewActive(2, groundTemplateNew3);
		// The middle button is given to the presentation as the default selection.
		presentation.defaultTemplateButton = groundTemplateButton2;
	}

	private void SetNewActive(int num, GameObject newHolder)
	{
		newHolder.SetActive(false);
	}

	protected override void OnClick(GameObject hit)
	{
		// Button indices match the sprite indices used in SetUpSprites.
		if (hit == groundTemplateButton1)
			presentation.GroundTemplateSelectButton(0);
		if (hit == groundTemplateButton2)
			presentation.GroundTemplateSelectButton(1);
		if (!(hit == groundTemplateButton3))
			return;
		presentation.GroundTemplateSelectButton(2);
	}
}
