/*
 * Android handler that adds push-device registration to the shared server commands. OnInject
 * builds the registration command after the base commands exist. Each RegisterDevice call reuses
 * that single instance by replacing its details and executing it.
 */
using Backend.Android.Google.Commands;
using Backend.Shared;
using Backend.Shared.Model;

namespace Backend.Android.Google
{
    public class GoogleBackendHandler : SharedBackendHandler, IoC.IInitialize
    {
        GoogleRegisterDeviceDetailsCommand registerDeviceDetailsCommand;

        public override void OnInject ()
		{
            base.OnInject();
            registerDeviceDetailsCommand = commandFactory.Build<GoogleRegisterDeviceDetailsCommand>();
		}

        #region IBackendHandler implementation

        public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
        {
            registerDeviceDetailsCommand.deviceDetails = deviceDetails;
            registerDeviceDetailsCommand.Execute();
        }

        #endregion
    }
}
