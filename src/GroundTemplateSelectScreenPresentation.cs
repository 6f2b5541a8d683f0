/*
 * Lets the player choose the next ground template from the model's available list. If nothing is
 * picked within five seconds, the template at index 1 is chosen automatically. The view first
 * calls DisplayNextAvailableGroundTemplates, which starts the timer only for a full list. Buttons
 * then query sprites and forced status by index and report the choice through
 * GroundTemplateSelectButton.
 */
using System.Collections;
using System.Collections.Generic;
using IoC;
using UnityEngine;

public class GroundTemplateSelectScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public GroundTemplatesModel groundTemplatesModel{ private get; set;}
	
	/// <summary>
	/// Shared between the timer coroutine and GroundTemplateSelectButton. It is reset when each
	/// timer run starts and set by any selection, including the automatic one.
	/// </summary>
	bool groundTemplateSelected;

	public readonly string updateDisplay = "updateDisplay";
	public GameObject defaultTemplateButton{ private get; set;}
	
	public GroundTemplateSelectScreenPresentation(){}
	
	public void OnInject(){
		Messenger.AddListener ("GROUND_TEMPLATE_SELECT_SCREEN", DisplayScreen);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "GROUND_TEMPLATE_SELECT_SCREEN";
		screen = screenModel.groundTemplateSelectScreen;
	}
	
	IEnumerator SelectGroundTemplateTimer(){
		groundTemplateSelected = false;
		yield return new WaitForSeconds (5f);
		if(!groundTemplateSelected){
			// Plays the default button's pressed color and then its click sound before selecting,
			// so the automatic pick looks like a real press. defaultTemplateButton must be set by
			// the view beforehand.
			UIButtonColor color = defaultTemplateButton.GetComponent<UIButtonColor> ();
			color.OnPress(true);
			yield return new WaitForSeconds(0.25f);
			UIButtonSound sound = defaultTemplateButton.GetComponent<UIButtonSound>();
			sound.OnClick();
			// Index 1 is hard-coded here, so it has to match the slot of defaultTemplateButton.
			GroundTemplateSelectButton(1);
		}
	}
	
	List<GroundTemplates> GetGroundTemplates(){
		return groundTemplatesModel.GetNextAvailableGroundTemplates ();
	}
	
	public void Hide(){
		HideScreen ();
	}
	
	public bool DisplayNextAvailableGroundTemplates(){
		// The choice is offered only when the list holds exactly maxGroundTemplates entries. With
		// any other count it returns false and no timer starts.
		if (GetGroundTemplates ().Count == groundTemplatesModel.maxGroundTemplates) {
			Coroutiner.StartCoroutine (SelectGroundTemplateTimer ());
			return true;
		}
		return false;
	}
	
	public void GroundTemplateSelectButton(int num){
		groundTemplateSelected = true;
		// The list is fetched again on each call, so num indexes whatever the model returns at
		// that moment.
		GroundTemplates groundTemplate = GetGroundTemplates () [num];
		groundTemplatesModel.groundTemplateSelected = groundTemplate;
		Messenger.Broadcast ("MOVE_PLAYER_TO_CENTER");
		HideScreen ();
	}
	
	public string GetGroundTemplateSprites(int num){
		GroundTemplates groundTemplate = GetGroundTemplates () [num];
		GroundTemplateSprites groundTemplateSprite = groundTemplatesModel.GetGroundTemplateSprite(groundTemplate);
		return groundTemplateSprite.ToString ();
	}
	
	public bool IsGroundTemplateForced(int num){
		GroundTemplates groundTemplate = GetGroundTemplates () [num];
		if(groundTemplate == groundTemplatesModel.forcedGroundTemplate){
			return true;
		}
		return false;
	}
}
