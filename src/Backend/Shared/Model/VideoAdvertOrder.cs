/*
 * List of video advert providers with priorities, received in the bulk init reply and broadcast as
 * VIDEO_ADVERT_ORDER.
 */
using System.Collections.Generic;

namespace Backend.Shared.Model
{
    public class VideoAdvertOrder
    {
        public VideoAdvertOrder()
        {
        }

        public VideoAdvertOrder(List<VideoAdvert> videoAdverts)
        {
            this.videoAdverts = videoAdverts;
        }

        public List<VideoAdvert> videoAdverts { get; set;}
    }
}
