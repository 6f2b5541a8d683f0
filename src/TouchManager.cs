/*
 * Turns screen touches into Messenger events. On each Tick, while touch is allowed and the game is
 * not paused, the first touch is raycast from the main camera, and any collider hit is broadcast
 * as OBJECT_TOUCHED. TOUCH_ENDED is sent when that touch lifts. Touch is switched off when the
 * player moves between areas or the game ends, and back on when a new area is drawn or play
 * continues.
 */
using UnityEngine;

public class TouchManager : ITickable
{
	public TouchManager ()
	{
		Messenger.AddListener ("MOVE_PLAYER_TO_CENTER", DisableTouch);
		Messenger.AddListener ("MOVE_PLAYER_TO_NEXT_AREA_CENTER", DisableTouch);
		Messenger.AddListener (AreaMessage.MOVE_TO_NEW_AREA, DisableTouch);
		Messenger.AddListener (AreaMessage.DRAW_NEW_AREA, AllowTouch);
		Messenger.AddListener<GameOverReason>("GAME_OVER_HIT", DisableTouch);
		Messenger.AddListener<InternalPaymentDetails>("CONTINUE_GAME", AllowTouch);
	}
	
	[IoC.Inject]
	public GameStateModel gameStateModel { private get; set; }
	public bool allowTouch = true;
	
	private void AllowTouch()
	{
		if(!allowTouch)	{
			allowTouch = true;
		}
	}
	
	private void AllowTouch(InternalPaymentDetails payment)
	{
		AllowTouch();
	}


	private void DisableTouch(GameOverReason gameOverReason)
	{
		DisableTouch();
	}


	private void DisableTouch()
	{
		allowTouch = false;
	}
	
	public void Tick(float delta)
	{
		// gameStateModel must be injected before the first Tick, or this read throws.
		if (allowTouch && gameStateModel.state != GameState.Paused) {
			TouchSelect();	
		}
	}
	
	private void TouchSelect()
	{
		// Only touch index 0 is read, so any further fingers are ignored.
		if (Input.touchCount > 0) {
			
			Ray ray;
			RaycastHit hit;
			Touch touch = Input.GetTouch(0);
			ray = Camera.main.ScreenPointToRay(touch.position);
			
			if(Physics.Raycast(ray, out hit)) {
				TouchedObject touched = new TouchedObject();
				touched.objectHit = hit.transform.gameObject;
				touched.point = hit.point;
				Messenger.Broadcast("OBJECT_TOUCHED", touched);
			}

			// Sent even when the raycast hit nothing.
			if (touch.phase == TouchPhase.Ended) {
				Messenger.Broadcast("TOUCH_ENDED");
			}
		}
	}
	
	
	private void MouseSelect() 
	{
		if (Input.GetButton ("Fire1")) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if(Physics.Raycast(ray, out hit)) {
				TouchedObject touched = new TouchedObject();
				touched.objectHit = hit.transform.gameObject;
				touched.point = hit.point;
				Messenger.Broadcast("OBJECT_TOUCHED", touched);
			}
		}

		if(Input.GetMouseButtonUp (0)) {
			Messenger.Broadcast("TOUCH_ENDED");
		}
	}
}
