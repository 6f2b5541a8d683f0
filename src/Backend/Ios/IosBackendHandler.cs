/*
 * iOS handler that adds push-device registration to the shared server commands. OnInject builds
 * one registration command after calling the base. RegisterDevice reuses that command by setting
 * new details and executing it, so the command's own stored-id check decides whether anything is
 * sent.
 */
using Backend.Shared;
using Backend.Shared.Model;
using Backend.Ios.Commands;

namespace Backend.Ios
{
    public class IosBackendHandler : SharedBackendHandler, IoC.IInitialize
    {
        IosRegisterDeviceDetailsCommand registerDeviceDetailsCommand;

        public override void OnInject ()
		{
            base.OnInject();
            registerDeviceDetailsCommand = commandFactory.Build<IosRegisterDeviceDetailsCommand>();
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
