/*
 * Fills one leaderboard row from a LeaderBoardData. Assigning leaderBoardData caches the three
 * UILabel components and writes the name, the score and a one-based position. It then toggles the
 * border and first-place markers and adds an avatar texture widget. The whole row is set up inside
 * that setter, so the GameObject fields and scene must already be assigned when data arrives.
 */
using UnityEngine;

namespace View.LeaderBoardScreen
{
	public class LeaderBoardPanel : MonoBehaviour 
	{
		public GameObject nameObj;
		public GameObject scoreObj;
		public GameObject positionObj;
		public GameObject firstPlaceObj;
		public GameObject friendImageBorder;
		public GameObject currentUserImageBorder;
		public GameScenes scene;

		private UILabel nameLabel;
		private UILabel scoreLabel;
		private UILabel positionLabel;
		private LeaderBoardData _leaderBoardData;

		private Vector3 gameScenePosition = new Vector3(-287, 13, -1);
		private Vector3 titleScenePosition = new Vector3(-108, 5, -1);

		public LeaderBoardData leaderBoardData
		{
			set
			{
				_leaderBoardData = value;
				SetUpLabels();
				SetUpPanel();
			}
		}
	
		private void SetUpLabels()
		{
			nameLabel = nameObj.GetComponent<UILabel>();
			scoreLabel = scoreObj.GetComponent<UILabel>();
			positionLabel = positionObj.GetComponent<UILabel>();
		}

		private void SetUpPanel()
		{
			nameLabel.text = _leaderBoardData.name;
			scoreLabel.text = _leaderBoardData.score.ToString();
			// posiiton is zero-based, so the row at index 0 shows "1".
			positionLabel.text = (_leaderBoardData.posiiton + 1).ToString();

			// The borders are optional; when either one is unassigned, both are left as they are.
			if (currentUserImageBorder != null && friendImageBorder != null)
			{			
				if (_leaderBoardData.currentUser) 
				{
					currentUserImageBorder.SetActive (true);
					friendImageBorder.SetActive (false);
				} 
				else 
				{
					currentUserImageBorder.SetActive (false);
					friendImageBorder.SetActive (true);
				}
			}

			if (_leaderBoardData.posiiton == 0) 
			{
				firstPlaceObj.SetActive (true);
			} 
			else 
			{
				firstPlaceObj.SetActive (false);
			}

			CreateAvatar();
		}

		private void CreateAvatar()
		{
			// Each call adds a new UITexture widget to this panel's GameObject.
			UITexture avatar = NGUITools.AddWidget < UITexture > ( this.gameObject );
			avatar.material = new Material ( Shader.Find ( "Unlit/Transparent Colored" ) );
			avatar.material.mainTexture = _leaderBoardData.avatar;
			// NGUI draws higher depths on top, so the avatar covers widgets with a lower depth.
			avatar.depth = 104;

			if (scene == GameScenes.Title)
			{
				avatar.transform.localPosition = titleScenePosition;
				avatar.transform.localScale = new Vector3 ( 60, 60, 1 );
			}
			else
			{
				avatar.transform.localPosition = gameScenePosition;
				avatar.transform.localScale = new Vector3 ( 53, 53, 1 );
			}
		}
	}
}
