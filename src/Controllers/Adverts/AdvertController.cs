/*
 * Connects advertising events to command objects built once in OnInject through the injected
 * factory. Events without data run a command's Execute directly; WATCH_VIDEO and
 * VIDEO_ADVERT_ORDER carry a value, so their handlers first store it on the reused command and
 * then execute it. A video runs in two steps: WATCH_VIDEO records the type and starts playback,
 * and WATCH_VIDEO_COMPLETE later grants the reward matching that stored type.
 */
using Controllers.Adverts;
using IoC;

namespace Controllers.Adverts
{
    public class AdvertController : IInitialize
    {
        private WatchVideoCommand watchVideoCommand;
        private SetVideoAdvertOrderCommand setVideoAdvertOrderCommand;

        [Inject]
        public Command.ICommandFactory commandFactory { private get; set; }

        public void OnInject()
        {
            BuildCommands();
        }

        private void BuildCommands()
        {
            Command.ICommand chartboostCommand = commandFactory.Build<ChartBoostCommand>();
            // Listeners are keyed by exact event name strings, so any rename must be matched
            // wherever the event is broadcast.
            Messenger.AddListener("INTERSTITAL", chartboostCommand.Execute);

            watchVideoCommand = commandFactory.Build<WatchVideoCommand>();
            Messenger.AddListener<VideoAdvertType>("WATCH_VIDEO", WatchVideo);

            Command.ICommand watchVideoCompleteCommand = commandFactory.Build<WatchVideoCompleteCommand>();
            Messenger.AddListener("WATCH_VIDEO_COMPLETE", watchVideoCompleteCommand.Execute);

            Command.ICommand noVideoAvailableCommand = commandFactory.Build<NoVideoAvailableCommand>();
            Messenger.AddListener("NO_AVAILABLE_VIDEOS", noVideoAvailableCommand.Execute);

            Command.ICommand displayBannerAdCommand = commandFactory.Build<DisplayBannerAdCommand>();
            Messenger.AddListener("DISPLAY_BANNER_AD", displayBannerAdCommand.Execute);

            Command.ICommand hideBannerAdCommand = commandFactory.Build<HideBannerAdCommand>();
            Messenger.AddListener("HIDE_BANNER_AD", hideBannerAdCommand.Execute);

            Command.ICommand menuAdvertRubyCommand = commandFactory.Build<MenuAdvertRubyCommand>();
            Messenger.AddListener("REQUEST_MENU_ADVERT_RUBY", menuAdvertRubyCommand.Execute);

            setVideoAdvertOrderCommand = commandFactory.Build<SetVideoAdvertOrderCommand>();
            Messenger.AddListener<Backend.Shared.Model.VideoAdvertOrder>("VIDEO_ADVERT_ORDER", SetVideoAdvertOrder);
        }

        private void WatchVideo(VideoAdvertType videoType)
        {
            // The type is set before Execute because the command copies it into AdvertModel, where
            // the completion step later reads it.
            watchVideoCommand.videoType = videoType;

            watchVideoCommand.Execute();
        }

        private void SetVideoAdvertOrder(Backend.Shared.Model.VideoAdvertOrder videoOrder)
        {
            setVideoAdvertOrderCommand.videoAdvertOrder = videoOrder;

            setVideoAdvertOrderCommand.Execute();
        }
    }
}
