/*
 * One video advert provider name paired with an integer priority, held in a VideoAdvertOrder list.
 */
namespace Backend.Shared.Model
{
    public class VideoAdvert
    {
        public VideoAdvert()
        {
        }

        public VideoAdvert(string provider, int priority)
        {
            this.provider = provider;
            this.priority = priority;
        }

        public string provider { get; set; }

        public int priority { get; set;}
    }
}
