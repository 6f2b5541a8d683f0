/*
 * Base for the platform backend handlers. It builds the shared server commands once when injection
 * completes and exposes one method per server call, each reusing its prebuilt command. Methods
 * that take data copy it onto the command before executing, so each command keeps the last data
 * passed to it. Subclasses supply RegisterDevice and may override FacebookQuery, which does
 * nothing here.
 */
using IoC;
using Backend.Shared.Model;
using Backend.Shared.Commands;
using Backend.Wp8.Model;

namespace Backend.Shared
{
	public abstract class SharedBackendHandler : IInitialize, IBackend
    {
		#region Commands

		private Command.ICommand bulkClientInitCommand;
        private Command.ICommand generateUserAccountCommand;
		private SendWeeklyScoreBoardScoreCommand sendWeeklyScoreBoardScoreCommand;
        private UpdateUserAccountCommand updateUserAccountCommand;

        [Inject]
        public Command.ICommandFactory commandFactory { protected get; set; }

		#endregion

        #region IoC.IInitialize implementation

        /// <summary>
        /// Every public method relies on these fields, so none may run before OnInject. The
        /// overrides shown call base.OnInject first so that the shared commands exist.
        /// </summary>
        public virtual void OnInject ()
		{
			bulkClientInitCommand = commandFactory.Build<BulkClientInitCommand>();
            generateUserAccountCommand = commandFactory.Build<GenerateUserAccountCommand>();
			sendWeeklyScoreBoardScoreCommand = commandFactory.Build<SendWeeklyScoreBoardScoreCommand>();
            updateUserAccountCommand = commandFactory.Build<UpdateUserAccountCommand>();
		}

		#endregion

		#region IBackendHandler implementation

		public void BulkClientInit()
		{
			bulkClientInitCommand.Execute();
		}

        public virtual void FacebookQuery(FacebookQuery facebookQuery)
        {

        }

		public void GenerateUserAccount()
		{
            generateUserAccountCommand.Execute();
		}

        public abstract void RegisterDevice(PushNotificationDeviceDetails deviceDetails);

		public void SendWeeklyScoreBoardScore(WeeklyScoreBoard weeklyScoreBoard){
			sendWeeklyScoreBoardScoreCommand.weeklyScoreBoard = weeklyScoreBoard;
            sendWeeklyScoreBoardScoreCommand.Execute();
		}

        public void UpdateUserAccount(UserAccount userAccount)
        {
            updateUserAccountCommand.userAccount = userAccount;
            updateUserAccountCommand.Execute();
        }

        #endregion
    }
}
