/*
 * Sends a Facebook query to the server and rebroadcasts the server's answer. Execute posts
 * facebookQuery as JSON. On success the reply is deserialized into a new FacebookQuery and, if it
 * is not null, broadcast as FACEBOOK_QUERY. A failed request broadcasts nothing, so listeners get
 * no signal.
 */
using IoC;
using Backend.Shared.Network;
using Backend.Shared.Model;
using Pathfinding.Serialization.JsonFx;
using Backend.Wp8.Model;

namespace Backend.Wp8.Commands
{
    public class WindowsPhoneFacebookQueryCommand : Command.ICommand
    {
        #region Properties

        const string END_POINT = "facebook/query";

        [Inject]
        public ISendMessage sendMessage { private get; set; }

        public FacebookQuery facebookQuery { private get; set; }

        #endregion

        #region ICommand implementation

        public void Execute()
        {
            var json = JsonWriter.Serialize(facebookQuery);
            sendMessage.SendMessage(json, END_POINT, Callback);
        }

        #endregion

        #region Callback

        private void Callback(bool success, string json)
        {
            if (success)
            {
                // This local hides the property: it holds the reply, not the request.
                var facebookQuery = JsonReader.Deserialize<FacebookQuery>(json);
                if (facebookQuery != null)
                {
                    Messenger.Broadcast<FacebookQuery>("FACEBOOK_QUERY", facebookQuery);
                }
            }
        }

        #endregion
    }
}
