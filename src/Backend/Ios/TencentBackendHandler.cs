/*
 * Backend handler whose push-device registration does nothing; all other server calls come from
 * the shared base.
 */
using Backend.Shared;
using Backend.Shared.Model;

namespace Backend.Ios
{
    public class TencentBackendHandler : SharedBackendHandler
    {
        public TencentBackendHandler()
        {
        }

        #region IBackendHandler implementation

        public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
        {
        }

        #endregion
    }
}
