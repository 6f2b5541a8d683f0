/*
 * Registers this device for push notifications with the server, and skips the request when the
 * stored device id already matches. deviceDetails must be set before Execute. The stored id is
 * written only after a successful reply, so a failed send is tried again on the next Execute.
 */
using IoC;
using Backend.Shared.Network;
using Backend.Shared.Model;
using Pathfinding.Serialization.JsonFx;
using Backend.Wp8.Model;

namespace Backend.Android.Google.Commands
{
    public class GoogleRegisterDeviceDetailsCommand : Command.ICommand
    {
        #region Properties

        const string END_POINT = "pushnotifications/device/google";

        [Inject]
        public ISendMessage sendMessage { private get; set; }

        [Inject]
        public IPermanentDataService permanentDataService { private get; set; }

        public PushNotificationDeviceDetails deviceDetails { private get; set; }

        #endregion

        #region ICommand implementation

        public void Execute()
        {
            if (string.IsNullOrEmpty(permanentDataService.pushNotificationDeviceId) || 
                permanentDataService.pushNotificationDeviceId != deviceDetails.deviceId)
            {
                var json = JsonWriter.Serialize(deviceDetails);
                sendMessage.SendMessage(json, END_POINT, Callback);
            }
        }

        #endregion

        #region Callback

        private void Callback(bool success, string json)
        {
            if (success)
            {
                // deviceDetails is read when the reply arrives, so the id stored is whatever
                // details the command holds at that moment.
                permanentDataService.pushNotificationDeviceId = deviceDetails.deviceId;
            }
        }

        #endregion
    }
}
