/*
 * Handler that adds Windows Phone push-device registration and a Facebook query call to the shared
 * server commands. Both commands are built once in OnInject, after the base commands. Each public
 * call overwrites its command's input and then executes it.
 */
using Backend.Shared;
using Backend.Shared.Model;
using Backend.Wp8.Commands;
using Backend.Wp8.Model;

namespace Backend.Ios
{
    public class BackendHandlerWindowsPhone : SharedBackendHandler, IoC.IInitialize
    {
        WindowsPhoneRegisterDeviceDetailsCommand registerDeviceDetailsCommand;
        WindowsPhoneFacebookQueryCommand windowsPhoneFacebookQueryCommand;

        public override void OnInject()
        {
            base.OnInject();
            registerDeviceDetailsCommand = commandFactory.Build<WindowsPhoneRegisterDeviceDetailsCommand>();
            windowsPhoneFacebookQueryCommand = commandFactory.Build<WindowsPhoneFacebookQueryCommand>();
        }

        #region IBackendHandler implementation

        public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
        {
            registerDeviceDetailsCommand.deviceDetails = deviceDetails;
            registerDeviceDetailsCommand.Execute();
        }

        /// <summary>
        /// Overrides the base version, which does nothing, so Facebook queries made through this
        /// handler reach the server.
        /// </summary>
        public override void FacebookQuery(FacebookQuery facebookQuery)
        {
            windowsPhoneFacebookQueryCommand.facebookQuery = facebookQuery;
            windowsPhoneFacebookQueryCommand.Execute();
        }

        #endregion
    }
}
