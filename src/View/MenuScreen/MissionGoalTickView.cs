/*
 * Shows either a tick or the goal value for the mission goal numbered by goal. It checks
 * MissionModel at the end of the frame after Start and after each MISSION_DATA_SET message. It
 * switches to the tick when MISSION_GOAL_COMPLETE names this goal. Once missionSetPosition reaches
 * the goal list's count, the tick is shown.
 */
using UnityEngine;
using System.Collections;

namespace View.MenuScreen
{
	public class MissionGoalTickView : MonoBehaviour 
	{
		public int goal;

		public GameObject goalTick;
		public GameObject goalValue;

		private bool complete;

		[IoC.Inject]
		public MissionModel missionModel { private get; set; }

		public void Start()
		{
			MonoInjection.Inject ( this );
			Listeners ();
		}

		private void Listeners()
		{
			Messenger.AddListener<int> ( "MISSION_GOAL_COMPLETE", MissionGoalComplete );
			Messenger.AddListener ( "MISSION_DATA_SET", MissionDataSet );

			// Runs once right away so the display reflects current data without waiting for a
			// message.
			MissionDataSet ();
		}

		private void MissionDataSet()
		{
			Coroutiner.StartCoroutine(SetMissionData());
		}

		private IEnumerator SetMissionData()
		{
			yield return new WaitForEndOfFrame();

			if(MissionData.GetMissionGoals () != null)
			{
				complete = missionModel.GetMissionGoalComplete (goal);

				int position = missionModel.missionSetPosition;

				if(position < MissionData.GetMissionGoals ().Count)
				{
					UpdateSkipTick (goal);
				}
				else
				{
					goalTick.SetActive (true);
					goalValue.SetActive (false);
				}
			}
		}

		private void MissionGoalComplete(int currentGoal)
		{
			if(currentGoal == goal)
			{
				complete = true;
			}

			UpdateSkipTick ( currentGoal );
		}

		private void UpdateSkipTick(int currentGoal)
		{
			if(currentGoal == goal)
			{
				if(complete)
				{
					goalTick.SetActive (true);
					goalValue.SetActive (false);
				}
				else
				{
					goalTick.SetActive (false);
					goalValue.SetActive (true);
				}
			}
		}
	}
}
