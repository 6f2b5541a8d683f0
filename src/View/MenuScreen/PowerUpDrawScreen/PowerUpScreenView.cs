/*
 * Handles the power-up screen's start and back buttons, passing each press to the shared
 * presentation; the start button gets a popping effect when the view starts.
 */
using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen {
	public class PowerUpScreenView : AbstractView
	{

		public GameObject startGame;
		public GameObject backButton;

		[IoC.Inject]
		public PowerUpScreenPresentation presentation { private get; set; }

		public override void Start ()
		{
			base.Start ();
			PopingButtonUtil.Pop(startGame);
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == startGame)
			{
				presentation.StartGameButton();
			}

			if (hit == backButton)
			{
				presentation.BackButton();
			}
		}
		
	}
}
