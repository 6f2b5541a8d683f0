/*
 * Stores the video advert order received with VIDEO_ADVERT_ORDER in AdvertModel; the property must
 * be set before Execute.
 */
using Command;
using IoC;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class SetVideoAdvertOrderCommand : ICommand
    {
        [Inject]
        public AdvertModel advertModel { private get; set; }

        public Backend.Shared.Model.VideoAdvertOrder videoAdvertOrder { private get; set; }

        public void Execute()
        {
            advertModel.videoAdvertOrder = videoAdvertOrder;
        }
    }
}
