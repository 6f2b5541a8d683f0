/*
 * Shows queued pop-ups one at a time. Execute starts one only when nothing is showing, unless the
 * next pop-up has forceOverride, in which case the current one is hidden first. A shown pop-up
 * leaves the queue, grows from 0.9 scale, waits popUpData.length seconds, then shrinks and hides.
 * It runs its callback and the next pop-up is shown; CLOSE_POP_UP starts the shrink early.
 */
using IoC;
using UnityEngine;

public class DisplayNextPopUpCommand : Command.ICommand 
{
  [IoC.Inject] public PopUpQueueModel popUpQueueModel {private get; set;} 

	private PopUpData popUpData;
	private bool displaying = false;
	TweenScale firstTweenScale;
	TweenScale secondTweenScale;
	private bool queueComplete = true;

	public DisplayNextPopUpCommand()
	{
		Messenger.AddListener( "CLOSE_POP_UP", SpringBackPopUp );
	}
	
	public void Execute()
	{
		// GetNextPopUp must return an object even when the queue is empty, because forceOverride
		// is read before popUp is checked.
		if(popUpQueueModel.GetNextPopUp().forceOverride && !queueComplete)
			RemovePopUpDisplayNext();
		else 
			if(queueComplete)
				DisplayPopUp();	
	}

	private void DisplayPopUp()
	{
		popUpData = popUpQueueModel.GetNextPopUp();
		if(popUpData.popUp != null)
		{
			queueComplete = false;
			displaying = true;
			popUpQueueModel.RemovePopUp( popUpData );
			
			GameObject popUp = popUpData.popUp;
			popUp.SetActive(true);
			
			popUp.transform.localScale = new Vector3(0.9f,0.9f,1.0f);

			if(popUpData.audioType != AudioType.None)
				Messenger.Broadcast("PLAY_AUDIO", popUpData.audioType);

			firstTweenScale = TweenScale.Begin(popUp,.1f, Vector3.one);
			firstTweenScale.onFinished = (UITweener tween) =>
			{
				// The scale is already one at this point, so this tween only times the hold.
				secondTweenScale = TweenScale.Begin(popUp,popUpData.length,Vector3.one);
				secondTweenScale.onFinished = (UITweener tween2) =>
				{
					SpringBackPopUp();
				};
			};
		}
		else
		{
			queueComplete = true;
		}
	}

	private void SpringBackPopUp()
	{
		if(displaying == true)
		{
			GameObject popUp = popUpData.popUp;
			Vector3 newVec3 = new Vector3(0.9f,0.9f,1.0f);
			TweenScale tweenScale = TweenScale.Begin(popUp, 0.1f, newVec3);
			tweenScale.onFinished = (UITweener tween) =>
			{
				RemovePopUpDisplayNext();
			};
		}
	}

	private void RemovePopUpDisplayNext()
	{
		if(displaying == true)
		{
			GameObject popUp = popUpData.popUp;
			popUp.SetActive(false);
			if(popUpData.callback!= null)
				popUpData.callback();

			if(firstTweenScale != null)
				firstTweenScale.Reset();

			if(secondTweenScale != null)
				secondTweenScale.Reset();

			displaying = false;
			DisplayPopUp();
		}
	}
}
