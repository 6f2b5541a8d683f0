/*
 * Caches two mute flags saved as ints 1 or 0; each setter writes the store and the cache together.
 */
namespace Services.PermanentData
{
	public class AudioData
	{
		const string MUTE_MUSIC = "MuteMusic";
		const string MUTE_SOUND_EFFECTS = "MuteSoundEffects";
	
		public AudioData() {}
		
		public IStoreDataService storeDataService {private get; set;}
		
		bool _muteMusic;
		public bool muteMusic 
		{
			get 
			{
				// Reads the store only while the cached flag is false and dirty is set; dirty
				// starts true and each set turns it back on, so after setting false the next get
				// rereads the 0 just written, and after setting true no read happens.
				if(!_muteMusic && muteMusicDirty)
				{
					_muteMusic = storeDataService.GetInt(MUTE_MUSIC) != 0;
					muteMusicDirty = false;
				}
				return _muteMusic; 
			}
			
			set 
			{
				var intValue = value ? 1 : 0;
				storeDataService.SetInt(MUTE_MUSIC, intValue);
				_muteMusic = value;
				muteMusicDirty = true;
			}
		}
		
		bool _muteSoundEffects;
		public bool muteSoundEffects 
		{
			get 
			{  
				if(!_muteSoundEffects && muteSoundEffectsDirty)
				{
					_muteSoundEffects = storeDataService.GetInt(MUTE_SOUND_EFFECTS) != 0;
					muteSoundEffectsDirty = false;
				}
				return _muteSoundEffects; 
			}
			
			set 
			{  
				var intValue = value ? 1 : 0;
				storeDataService.SetInt(MUTE_SOUND_EFFECTS, intValue);
				_muteSoundEffects = value;
				muteSoundEffectsDirty = true;
			}
		}
		
		private bool muteMusicDirty = true;
		private bool muteSoundEffectsDirty = true;
	}
}
