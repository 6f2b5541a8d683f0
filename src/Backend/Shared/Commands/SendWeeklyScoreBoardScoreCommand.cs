/*
 * Posts one weekly score board entry to the server as JSON. weeklyScoreBoard must be set before
 * Execute. The endpoint begins with a slash and is appended unchanged to the server URL.
 */
using IoC;
using Backend.Shared.Network;
using Backend.Shared.Model;
using Pathfinding.Serialization.JsonFx;

namespace Backend.Shared.Commands
{
	public class SendWeeklyScoreBoardScoreCommand : Command.ICommand
	{
		#region Properties

		const string END_POINT = "/leaderboard/weeklyscoreboard/setscore/";

		[Inject]
		public ISendMessage sendMessage { private get; set; }

		public WeeklyScoreBoard weeklyScoreBoard { private get; set; }
	
		#endregion

        #region ICommand implementation

        public void Execute()
        {
            var json = JsonWriter.Serialize(weeklyScoreBoard);
            sendMessage.SendMessage(json, END_POINT, Callback);
        }

        #endregion

		#region Callback

		public void Callback (bool success, string json)
		{
			if (success) 
			{
			} 
		}

		#endregion		
	}
}
