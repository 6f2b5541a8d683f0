/*
 * Asks the server to create a user account, using a GET with no body. If the reply succeeds and
 * deserializes to an id and password, it broadcasts STORE_USER_ACCOUNT_DATA with them, then
 * SET_USER_ACCOUNT_DATA. A failed request, or a reply that deserializes to null, broadcasts
 * nothing.
 */
using IoC;
using Backend.Shared.Network;
using Pathfinding.Serialization.JsonFx;
using Backend.Shared.Model;

namespace Backend.Shared.Commands
{
    public class GenerateUserAccountCommand : Command.ICommand
    {
        #region Properties

        const string END_POINT = "useraccount/generateuser/";

        [Inject]
        public ISendMessage sendMessage { private get; set; }

        #endregion

        #region ICommand implementation

        public void Execute()
        {
            sendMessage.SendMessage(END_POINT, Callback);
        }

        #endregion

        #region Callback

        public void Callback(bool success, string json)
        {
            if (success)
            {
                var userIdPasswordDTO = JsonReader.Deserialize<UserIdPasswordDTO>(json);
                if (userIdPasswordDTO != null)
                {
                    Messenger.Broadcast<UserIdPasswordDTO>("STORE_USER_ACCOUNT_DATA", userIdPasswordDTO);
                    Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
                }
            }
        }

        #endregion		
    }
}
