/*
 * Records the requested video type in AdvertModel and then starts playback, so the type is in
 * place for WatchVideoCompleteCommand when the video finishes.
 */
using Command;
using IoC;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class WatchVideoCommand : ICommand
    {
        [Inject]
        public IWatchVideoAdvert watchVideoAdvert { private get; set; }

        [Inject]
        public AdvertModel advertModel { private get; set; }

        public VideoAdvertType videoType { private get; set; }

        public void Execute()
        {
            advertModel.videoType = videoType;

            watchVideoAdvert.PlayVideo();
        }
    }
}
