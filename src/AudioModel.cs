using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the music sources, the sound effects that are playing and the mute flags. The mute flags
/// are saved through the permanent data service; the sources live only while the game runs.
/// </summary>
public class AudioModel
{
	/// <summary>
	/// Static, so the menu music and the start button sound survive the scene change that gives
	/// each scene its own AudioModel.
	/// </summary>
	public static AudioSource menuMusic;

	public static AudioSource playButtonEffect;

	public AudioSource gameMusic;

	public AudioSource coinRushMusic;

	/// <summary>
	/// Set while the effects are paused, so finished-sound cleanup leaves the paused sources alone.
	/// </summary>
	public bool soundEffectsPaused;

	private List<AudioSourceWithName> playingAudio;

	private Dictionary<GameObject, AudioSource> stoppableAudio;

	public AudioModel()
	{
		playingAudio = new List<AudioSourceWithName>();
		stoppableAudio = new Dictionary<GameObject, AudioSource>();
	}

	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public bool muteMusic
	{
		get
		{
			return permanentDataService.muteMusic;
		}
		set
		{
			permanentDataService.muteMusic = value;
		}
	}

	public bool muteSoundEffects
	{
		get
		{
			return permanentDataService.muteSoundEffects;
		}
		set
		{
			permanentDataService.muteSoundEffects = value;
		}
	}

	public void AddPlayingAudio(AudioSourceWithName audio)
	{
		playingAudio.Add(audio);
	}

	public void RemovePlayingAudio(AudioSourceWithName audio)
	{
		playingAudio.Remove(audio);
	}

	/// <summary>
	/// Returns the live list; callers walk a copy (ToArray) when they remove entries.
	/// </summary>
	public List<AudioSourceWithName> GetAllPlayingAudio()
	{
		return playingAudio;
	}

	/// <summary>
	/// Links a sound to the object that played it, so stopping that object stops the sound. A newer
	/// sound for the same object replaces the older link.
	/// </summary>
	public void AddStopableAudio(AudioSource audioSource, GameObject playFromObject)
	{
		stoppableAudio[playFromObject] = audioSource;
	}

	/// <summary>
	/// Returns the sound linked to the object and removes the link, or null when there is none.
	/// </summary>
	public AudioSource PopStoppableAudio(GameObject stopFromObject)
	{
		AudioSource audioSource;
		if (stoppableAudio.TryGetValue(stopFromObject, out audioSource))
		{
			stoppableAudio.Remove(stopFromObject);
			return audioSource;
		}
		return null;
	}
}
