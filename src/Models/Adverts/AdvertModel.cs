/*
 * Wraps advert settings kept in the injected permanent data service. Both display flags read as
 * false on Tencent builds, whatever is stored. Turning the menu ruby advert off stores the current
 * time, which Morethen24Hours later compares against. The video advert order falls back to a
 * default list when none has been assigned.
 */
using System.Collections.Generic;
using Backend.Shared.Model;

namespace Models.Adverts
{
	public class AdvertModel
	{
		private const int HOURS_24 = 86400;
		
		public readonly string Unity = "Unity";
		public readonly string Vungle = "Vungle";
		public readonly string AdColony = "AdColony";
		
		public VideoAdvertType videoType;
		
		private VideoAdvertOrder _videoAdvertOrder;
		
		public AdvertModel () {
		}
		
		[IoC.Inject]
		public IPermanentDataService permanentDataService{private get;set;}
		
		public bool displayAdverts {
			get {
				if (BuildVersion.IsTencentPlatform())
				{
					return false;
				}
				return permanentDataService.displayAdverts;
			}
			set {
				permanentDataService.displayAdverts = value;
			}
		}
		
		public bool displayMenuRubyAdvert {
			get {
				if (BuildVersion.IsTencentPlatform()) {
					return false;
				}
				return permanentDataService.displayMenuRubyAdvert;
			}
			set {
				// Only setting false records the timestamp; setting true leaves the previous one
				// in place.
				if (!value) {
					lastTimeMenuRubyAdvertDisplayed = Util.Time.TimeRemaining.CurrentTime();
				}
				
				permanentDataService.displayMenuRubyAdvert = value;
			}
		}
		
		public bool Morethen24Hours () {
			// Strictly greater than, so a difference of exactly 86400 still returns false.
			if (Util.Time.TimeRemaining.CurrentTime() - lastTimeMenuRubyAdvertDisplayed > HOURS_24) {
				return true;
			}
			return false;
		}
		
		private int lastTimeMenuRubyAdvertDisplayed {
			get {
				return permanentDataService.lastTimeMenuRubyAdvertDisplayed;
			}
			set {
				permanentDataService.lastTimeMenuRubyAdvertDisplayed = value;
			}
		}
		
		public VideoAdvertOrder videoAdvertOrder
		{
			get
			{
				// The default order is Unity 1, Vungle 2, AdColony 3. It is rebuilt on every read
				// and never stored, so changes to it are lost.
				if (_videoAdvertOrder == null)
				{
					return new VideoAdvertOrder(new List<VideoAdvert>(){new VideoAdvert(Unity, 1),new VideoAdvert(Vungle, 2), new VideoAdvert(AdColony, 3)});
				}
				return _videoAdvertOrder;
			}
			set
			{
				_videoAdvertOrder = value;
			}
		}
	}
}
