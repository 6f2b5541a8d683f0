using UnityEngine;
using System.Collections;

namespace View.MenuScreen
{
	/// <summary>
	/// One goal of the current mission set: what it asks for and how far the player has come, e.g.
	/// "ClearAreas 1/3".
	/// </summary>
	public class MissionGoalView : MonoBehaviour
	{
		public int goal;

		public GameObject goalText;

		[IoC.Inject]
		public MissionModel missionModel { private get; set; }

		public void Start()
		{
			MonoInjection.Inject(this);
			Messenger.AddListener<int>("MISSION_GOAL_DATA_HAS_BEEN_SET", MissionGoalDataSet);
			Messenger.AddListener("MISSION_DATA_SET", MissionDataSet);
			MissionDataSet();
		}

		private void MissionGoalDataSet(int currentGoal)
		{
			if(currentGoal == goal)
			{
				SetText();
			}
		}

		private void MissionDataSet()
		{
			Coroutiner.StartCoroutine(SetMissionData());
		}

		/// <summary>
		/// Waits for the end of the frame, as the tick does, so the new set's goals have reported.
		/// </summary>
		private IEnumerator SetMissionData()
		{
			yield return new WaitForEndOfFrame();
			SetText();
		}

		private void SetText()
		{
			if(MissionData.GetMissionGoals() != null && missionModel.missionSetPosition < MissionData.GetMissionGoals().Count)
			{
				MissionGoals missionGoals = MissionData.GetMissionGoals()[missionModel.missionSetPosition];
				MissionGoal missionGoal = goal == 0 ? missionGoals.firstGoal : goal == 1 ? missionGoals.secondGoal : missionGoals.thridGoal;
				goalText.GetComponent<UILabel>().text = missionGoal.goal + " " + missionModel.GetCurrentMissionData(goal) + "/" + missionGoal.amount;
			}
		}
	}
}
