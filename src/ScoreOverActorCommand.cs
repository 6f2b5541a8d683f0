/*
 * Shows a floating score label at the position carried by an AddScore. It takes a pooled label,
 * colours it by the final score value, grows it, eases it 25 units up over 0.6 s and then returns
 * it to the pool. Unlike the combo and countdown commands, each call takes its own label, so
 * several scores can be on screen at once. When RemovePopUpLabelAt returns null, no label is
 * shown.
 */
using UnityEngine;

public class ScoreOverActorCommand : Command.ICommand
{
	private const int SCALE = 30;
	
	[IoC.Inject] public PopUpTextModel model 		   { private get; set;}
	[IoC.Inject] public LanguageModel  languageModel   { private get; set;}
	[IoC.Inject] public AtlasModel     atlasModel      { private get; set;}
	[IoC.Inject] public ScoreModel 	   scoreModel      { private get; set;}
	[IoC.Inject] public PowerUpModel   powerUpModel    { private get; set;}
	
	public AddScore addScore { private get; set; }

	public void Execute()
	{
		DisplayLabel();
	}	
	
	void DisplayLabel()
	{
		InGamePopUpLabel inGamePopUpLabel = model.RemovePopUpLabelAt(0);
		
		if(inGamePopUpLabel != null)
		{
			float pixelSize = atlasModel.GetPixelSize();

			//Colour pick the score value
			PopUpTextColor colour;
			// The shown value comes from the score model's enumerated score, not from
			// addScore.amount directly.
			int score = scoreModel.GetScoreEnumeratorValue(addScore);

			// Red for negative scores, green while the multiplier power-up is in use, otherwise white.
			if (score < 0) 
			{
				colour = PopUpTextColor.Red;
			} 
			else if (powerUpModel.multiplier == PowerUpInUse.InUse) 
			{
				colour = PopUpTextColor.Green;
			} 
			else
			{
				colour = PopUpTextColor.White;
			}

			Vector3 position = addScore.position;

			bool enemyProjectile = addScore.enemyProjectile;
			// Labels for enemy projectiles stay at the hit position. Others are lifted by 1.3
			// through SetPosition's height argument.
			float height = enemyProjectile ? 0f : 1.3f;

			inGamePopUpLabel.SetPosition(position, height, true);
			inGamePopUpLabel.SetActive(true);
			inGamePopUpLabel.SetFont(languageModel.numberFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(colour);

			DisplayComboText(inGamePopUpLabel);
			inGamePopUpLabel.text = score.ToString();
			model.AddLabel(inGamePopUpLabel, PopUpTextType.Score);
		}
	}

	void DisplayComboText(InGamePopUpLabel inGamePopUpLabel)
	{	
		GameObject panel = inGamePopUpLabel.label.gameObject;

		if (panel != null)
		{
			// For example, a pixel size of 0.5 gives (30 + 5) / 0.5 = 70.
			float endScale = (SCALE + 5.0f) / atlasModel.GetPixelSize();
			
			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);

			panel.transform.localScale = startScale;
			
			TweenScale.Begin(panel, 0.05f, new Vector3(endScale, endScale, endScale)).onFinished = delegate(UITweener tween)
			{
				// This tween targets the same scale, so it only holds the label for 0.2 s before
				// the rise.
				TweenScale.Begin(panel, 0.2f, new Vector3(endScale, endScale, endScale)).onFinished = delegate(UITweener tween2)
				{
					MoveComboTextPosition(panel, inGamePopUpLabel);	
				};
			};
		}
	}
	
	void MoveComboTextPosition(GameObject panel, InGamePopUpLabel inGamePopUpLabel)
	{
        // The rise starts from the label's current local position and moves 25 units up.
        Vector3 position = panel.transform.localPosition;
        Vector3 updatedEndTextPosition = new Vector3(position.x, position.y + 25f, position.z);

        TweenPosition tweenPosition = TweenPosition.Begin(panel, 0.6f, updatedEndTextPosition);
        tweenPosition.method = UITweener.Method.EaseIn;
        tweenPosition.onFinished = delegate(UITweener tweener)
        {
            RemoveLabel(inGamePopUpLabel);
        };
	}	

	/// <summary>
	/// Removes exactly this label from the Score list, hides it and puts it back in the pool for
	/// reuse.
	/// </summary>
	void RemoveLabel(InGamePopUpLabel inGamePopUpLabel)
	{        
		model.RemoveLabel(inGamePopUpLabel, PopUpTextType.Score);
		inGamePopUpLabel.SetActive(false);
		model.AddPopUpLabel(inGamePopUpLabel);
	}
}
