/*
 * Backend handler that keeps all shared server calls from the base class and makes push-device
 * registration a no-op.
 */
using Backend.Shared;
using Backend.Shared.Model;

namespace Backend.Android.Amazon
{
    public class AmazonBackendHandler : SharedBackendHandler, IoC.IInitialize
    {
        #region IBackendHandler implementation

        public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
        {
        }

        #endregion
    }
}
