/*
 * Drives the leaderboard screen. It shows a loading spinner, asks the injected presentation for
 * data, and rebuilds a UIGrid of LeaderBoardPanel rows each time leaderBoardDataChanged fires. If
 * dataNotLoaded fires before any non-empty board has arrived, the connect prompt replaces the
 * spinner. Clicks come from NGUI's generic event handler, which is subscribed in OnEnable and
 * removed in OnDisable. Created rows are tracked in presentation.panelObjects so the next load can
 * destroy them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace View.LeaderBoardScreen
{
	public class LeaderBoardScreenView : MonoBehaviour 
	{
		public GameObject leaderBoardPanel;
		public GameObject backButton;
		public GameObject grid;
		public GameObject panel;
		public GameObject connectHolder;
		public GameObject connectButton;
		public GameObject inviteButton;
		public GameObject loadingIcon;
		
		private UIGrid parentGrid;
		/// <summary>
		/// Set once a non-empty board has loaded and never cleared, so a later load failure keeps
		/// the existing rows instead of showing the connect prompt.
		/// </summary>
		private bool leaderboardHasData = false;
		
		[IoC.Inject]
		public LeaderBoardScreenPresentation presentation { private get; set; }
		
		public void Start()
		{
			// presentation is null until injection runs. On first activation OnEnable runs before
			// Start, which is why OnEnable skips loading at that point.
			MonoInjection.Inject( this );
			parentGrid = grid.GetComponent<UIGrid>();
			presentation.RegisterPropertyUpdate ( presentation.leaderBoardDataChanged, LeaderBoardLoaded );
			presentation.RegisterPropertyUpdate ( presentation.dataNotLoaded, DataNotLoaded);

			DisplayLoading ();
			
			// A board the presentation already holds is shown at once; otherwise a load is
			// requested, and LeaderBoardLoaded runs when the change notification fires.
			if(presentation.leaderBoard != null)
			{
				LeaderBoardLoaded();
			}
			else
			{
				presentation.LoadLeaderBoard();
			}

			AdvertLayout ();
		}
		
		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			
			if(presentation != null)
			{
				presentation.LoadLeaderBoard();
			}
		}
		
		private void LeaderBoardLoaded()
		{
			connectHolder.SetActive (false);
			loadingIcon.SetActive (false);

			if (inviteButton != null)
			{
				inviteButton.SetActive (true);
			}

			if(presentation.leaderBoard != null && presentation.leaderBoard.Count > 0)
			{
				leaderboardHasData = true;
			}

			presentation.UpdateLeaderBoard();
			// Clearing comes before populating, so rows from the previous load are destroyed
			// rather than duplicated.
			ClearLeaderBoard();
			PopulateLeaderBoard(presentation.leaderBoard);
		}
		
		private void ClearLeaderBoard()
		{
			foreach(GameObject objectToDestroy in presentation.panelObjects)
			{
				Destroy(objectToDestroy);
			}
			presentation.panelObjects.Clear();
		}
		
		private void PopulateLeaderBoard(List<LeaderBoardData> leaderBoard)
		{
			for(int i = 0; i < leaderBoard.Count; i++)
			{
				LeaderBoardData leaderBoardItem = leaderBoard[i];
				// Writes the list index into the item, giving each panel its zero-based rank.
				leaderBoardItem.posiiton = i;
				
				GameObject panelObject = (GameObject)Instantiate(leaderBoardPanel);
				panelObject.name = i.ToString() + "LeaderBoardPanel";
				panelObject.layer = leaderBoardPanel.layer;
				panelObject.transform.parent = grid.transform;
				panelObject.transform.localScale = Vector3.one;
				panelObject.transform.position = new Vector3(0, 0, -1);
				panelObject.SetActive(true);

				presentation.panelObjects.Add(panelObject);
				LeaderBoardPanel leaderBoardPanelScript = panelObject.GetComponent<LeaderBoardPanel>();
				
				leaderBoardPanelScript.leaderBoardData = leaderBoardItem;
				
				parentGrid.Reposition();
			}
			
			// Repositions the grid once more at the end of the frame.
			Coroutiner.StartCoroutine ( Reposition () );
		}

		private IEnumerator Reposition()
		{
			yield return new WaitForEndOfFrame();
			parentGrid.Reposition ();
		}

		private void DataNotLoaded()
		{
			// A failure shows the connect prompt only when no data has ever been shown.
			if (!leaderboardHasData) 
			{
				loadingIcon.SetActive (false);
				connectHolder.SetActive (true);
				
				if (inviteButton != null)
				{
					inviteButton.SetActive (false);
				}
			}
		}

		private void DisplayLoading()
		{
			connectHolder.SetActive (false);
			loadingIcon.SetActive (true);
			
			if (inviteButton != null)
			{
				inviteButton.SetActive (false);
			}
		}

		private void AdvertLayout()
		{
			if (panel != null)
			{
				UIPanel p = panel.GetComponent <UIPanel>();
				
				Vector3 position = panel.transform.localPosition;
				Vector3 gridPosition = grid.transform.localPosition;
				
				// With adverts, the grid sits at y 190 instead of 230 and the panel at y 23
				// instead of -25, and the clipping height is 470 instead of 565.
				if (presentation.DisplayAdverts()) 
				{
					grid.transform.localPosition = new Vector3 ( gridPosition.x, 190, gridPosition.z );
					panel.transform.localPosition = new Vector3 ( position.x, 23, 0 );
					p.clipRange = new Vector4 ( 0, 0, 0, 470 );
				}
				else
				{
					grid.transform.localPosition = new Vector3 ( gridPosition.x, 230, gridPosition.z );
					panel.transform.localPosition = new Vector3 ( position.x, -25, 0 );
					p.clipRange = new Vector4 ( 0, 0, 0, 565 );
				}
			}
		}
		
		private void OnClickDelegate ( GameObject obj )
		{
			// The enabled check ignores clicks while this component is disabled.
			if ( UICamera.currentTouch.current != null
			    && enabled )
			{
				GameObject hit = UICamera.currentTouch.current;
				
				if( hit == backButton )
				{
					presentation.BackButton();
				}
				if( hit == inviteButton )
				{
					presentation.InviteButton();
				}
				if( hit == connectButton )
				{
					presentation.ConnectButton();
					// After a connect attempt the spinner shows again until a load or failure
					// notification arrives.
					DisplayLoading();
				}
			}
		}
		
		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
