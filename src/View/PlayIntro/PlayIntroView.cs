/*
 * Plays the intro animation through the LWFObject base. It broadcasts GO_TO_GAME_LOADING_SCENE
 * when the EndMovie event fires, or on Android when Escape, the back key, is pressed.
 */
using UnityEngine;

using LWF;

namespace View.PlayIntro
{
    public class PlayIntroView : LWFObject
    {
        private const string INTRO_DIR = "Intro/";
        private const string INTRO_MOVIE = "Tiki Monkeys_ Intro Animatic_FINAL_V3";

        public PlayIntroView()
        {
        }

        public void Start()
        {
            Time.timeScale = 1;

            Load(INTRO_MOVIE, INTRO_DIR);
            AddEventHandler("EndMovie", (movie, button) =>
            {
                Debug.Log ("[EVENT] EndMovie");
                Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
            });

            FitForWidth(Screen.width);
        }

        public override void Update ()
        {
            if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
			{
				Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
			}
            // base.Update still runs after a back-key broadcast, so the movie advances this frame
            // too.
            base.Update ();
        }
    }
}
