/*
 * Posts the full user account as JSON to the update endpoint. userAccount must be assigned before
 * Execute, and the serialized body carries the account's public properties, the password among
 * them.
 */
using IoC;
using Backend.Shared.Network;
using Backend.Shared.Model;
using Pathfinding.Serialization.JsonFx;

namespace Backend.Shared.Commands
{
    public class UpdateUserAccountCommand : Command.ICommand
    {
        #region Properties

        const string END_POINT = "/useraccount/updateuser/";

        [Inject]
        public ISendMessage sendMessage { private get; set; }

        public UserAccount userAccount { private get; set; }

        #endregion

        #region ICommand implementation

        public void Execute()
        {
            var json = JsonWriter.Serialize(userAccount);
            sendMessage.SendMessage(json, END_POINT, Callback);
        }

        #endregion

        #region Callback

        public void Callback(bool success, string json)
        {
            if (success)
            {
            }
        }

        #endregion		
    }
}
