/*
 * When Morethen24Hours is true, sets the flag that WatchVideoCompleteCommand requires before
 * granting a ruby and tells the menu to show the ruby advert.
 */
using Command;
using IoC;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class MenuAdvertRubyCommand : ICommand
    {
        [Inject]
        public AdvertModel advertModel { private get; set; }

        public void Execute()
        {
            if (advertModel.Morethen24Hours())
            {
                advertModel.displayMenuRubyAdvert = true;

                Messenger.Broadcast("DISPLAY_MENU_ADVERT_RUBY");
            }
        }
    }
}
