/*
 * Plays and tracks audio in three channels: effects, music and background effects (BGE). Clips are
 * loaded once by asset name and cached. Looping sources are kept in a list per channel and
 * restarted instead of duplicated. The latest one-shot per channel is remembered, and its source
 * is destroyed once the clip has played. Mute flags push their value onto every tracked source,
 * and the BGE mute is derived from the other flags. The lists are created in Awake, so the mute
 * setters and Play methods depend on Awake having run.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviourSingleton<SoundManager>
{
	/// <summary>
	/// Cache from asset name to loaded clip, shared by every overload that takes an asset name.
	/// </summary>
	protected Dictionary<string, AudioClip> _clips = null;
	
	/// <summary>
	/// Only looping sources go into these lists; one-shots are held in the _last fields instead.
	/// </summary>
	protected List<AudioSource> _sfx = null;
	protected List<AudioSource> _music = null;
	protected List<AudioSource> _bge = null;
	
	protected bool _muteSFX;
	protected bool _muteMusic;
	protected bool _muteBGE;
	protected bool _allowBGE;
	
	protected AudioSource _lastSound;
	protected AudioSource _lastMusic;
	protected AudioSource _lastBGE;
	
	public SoundManager() : base(false)
	{
	}
	
	public AudioSource LastSound {get{return _lastSound;}}
	
	/// <summary>
	/// The object is kept across scene loads, so permanent sources added to it survive scene loads
	/// too.
	/// </summary>
	private void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		
		_music = new List<AudioSource>();
		_sfx = new List<AudioSource>();
		_bge = new List<AudioSource>();
		
		_clips = new Dictionary<string, AudioClip>();
	}
	
	/// <summary>
	/// Fresh lists and a fresh cache stop tracking the existing sources without stopping them. Mute
	/// state is then reloaded from Settings.
	/// </summary>
	public void ReInit()
	{
		_music = new List<AudioSource>();
		_sfx = new List<AudioSource>();
		_bge = new List<AudioSource>();
		
		_clips = new Dictionary<string, AudioClip>();
		
		Init();
	}
	
	public void Init()
	{
		MuteSFX = Singleton<Settings>.Instance.MuteSound;
		MuteMusic = Singleton<Settings>.Instance.MuteMusic;
		
		UpdateMuteBGE();
	}
	
	public bool MuteSFX
	{
		get{return _muteSFX;}
		set
		{
			_muteSFX = value;
			
			if ( _lastSound != null ) _lastSound.mute = value;
			
			// Walks the list backwards so that RemoveAt does not shift entries not yet visited.
			// Sources that were destroyed compare equal to null and are pruned.
			for ( int i = _sfx.Count - 1; i >= 0; --i )
			{
				if ( _sfx[i] == null )
					_sfx.RemoveAt(i);
				else
					_sfx[i].mute = value;
			}
			
			UpdateMuteBGE();
		}
	}
	
	public bool MuteMusic
	{
		get{return _muteMusic;}
		set
		{
			_muteMusic = value;
			
			if ( _lastMusic != null ) _lastMusic.mute = value;
			
			for ( int i = _music.Count - 1; i >= 0; --i )
			{
				if ( _music[i] == null )
					_music.RemoveAt(i);
				else
					_music[i].mute = value;
			}
			
			UpdateMuteBGE();
		}
	}
	
	public bool MuteBGE
	{
		get{return _muteBGE;}
		set
		{
			_muteBGE = value;
			
			if ( _lastBGE != null ) _lastBGE.mute = value;
			
			for ( int i = _bge.Count - 1; i >= 0; --i )
			{
				if ( _bge[i] == null )
					_bge.RemoveAt(i);
				else
					_bge[i].mute = value;
			}
			
		}
	}
	
	public bool AllowBGE
	{
		set
		{
			_allowBGE = value; 
			UpdateMuteBGE();
		}
	}
	
	private void UpdateMuteBGE()
	{
		// BGE is audible only when it is allowed, music is muted and effects are not muted. For
		// example, allowed, music muted and effects on gives false, so BGE plays. Unmuting music
		// then mutes BGE again.
		MuteBGE = !_allowBGE || !_muteMusic || _muteSFX;
	}
	
	public AudioClip GetClip(string audioAsset)
	{
		AudioClip clip	= null;
		
		// If the loader returns null, that null is cached too, and later calls reuse it without
		// trying to load again.
		if ( !_clips.TryGetValue(audioAsset, out clip) )
		{
			clip = GlobalLoad.Get<AudioClip>(audioAsset);
			_clips.Add(audioAsset, clip);
		}
		
		return clip;
	}
	
	public void RemoveSource(string audioAsset)
	{
        AudioClip clip = GetClip(audioAsset);
        
		RemoveSource(clip);
	}
	
	public void RemoveSource(AudioClip clip)
	{
        // Null or destroyed clips convert to false and are skipped. Only music sources are
        // searched. Destroy removes the AudioSource component, not its GameObject.
        if (clip)
        {
            List<AudioSource> sourcesToRemove = _music.FindAll(s => s.clip == clip);
            foreach (AudioSource s in sourcesToRemove)
            {
                _music.Remove(s);
                Destroy(s);
            }
        }
	}
	
	public AudioSource PlayFX(string audioAsset, bool doLoop = false, float volume = 1)
	{
		AudioClip clip	= null;
		
		if ( !_clips.TryGetValue(audioAsset, out clip) )
		{
			clip = GlobalLoad.Get<AudioClip>(audioAsset);
			_clips.Add(audioAsset, clip);
		}
		
        // Volume is applied after playback has already started, and it also applies to a reused
        // looping source.
        var sound = PlayFX(clip, doLoop);
        sound.volume = volume;
		return sound;
	}
	
	public bool CheckSound(string audioAsset)
	{
		AudioClip clip	= null;
		
		// Checks only the most recent one-shot effect, and only for clips that are already cached.
		// A name that was never played returns false without loading.
		if (_lastSound != null && _clips.TryGetValue(audioAsset, out clip) && _lastSound.isPlaying && _lastSound.clip == clip)
			return true;
		
		return false;
	}
	
	public AudioSource PlayMusic(string audioAsset, bool doLoop = false, bool permanent = false)
	{
		AudioClip clip	= null;
		
		if ( !_clips.TryGetValue(audioAsset, out clip) )
		{
			clip = GlobalLoad.Get<AudioClip>(audioAsset);
			Debug.Log(string.Format("Audio {0}. Found :{1}", audioAsset, clip));
			_clips.Add(audioAsset, clip);
		}
		
		return PlayMusic(clip, doLoop, permanent);
	}
	
	public AudioSource PlayBGE(string audioAsset, bool doLoop = false, bool permanent = false)
	{
		AudioClip clip	= null;
		
		if ( !_clips.TryGetValue(audioAsset, out clip) )
		{
			clip = GlobalLoad.Get<AudioClip>(audioAsset);
			Debug.Log(string.Format("Audio {0}. Found :{1}", audioAsset, clip));
			_clips.Add(audioAsset, clip);
		}
		
		return PlayBGE(clip, doLoop, permanent);
	}
	
	public void Stop(string audioAsset)
	{
		AudioClip clip	= null;
		
		// Names that were never loaded are ignored. Stop, Pause and Resume search only the looping
		// music list.
		if ( _clips.TryGetValue(audioAsset, out clip) )
			Stop(clip);
	}

    public void StopAll()
    {
        // Pauses the global AudioListener, so every source falls silent, not only the ones tracked
        // here.
        AudioListener.pause = true;
    }

    public void ResumeAll()
    {
        AudioListener.pause = false;
    }

	public void Resume(string audioAsset)
	{
		AudioClip clip	= null;
		
		if ( _clips.TryGetValue(audioAsset, out clip) )
			Resume(clip);
	}

	public void Pause(string audioAsset)
	{
		AudioClip clip	= null;
		
		if ( _clips.TryGetValue(audioAsset, out clip) )
			Pause(clip);
	}
	
	public void Stop (AudioClip clip)
	{
		AudioSource asrc = _music.Find( asrc => asrc.clip==clip);
		if (asrc != null)
			asrc.Stop();
	}

	public void Resume (AudioClip clip)
	{
		AudioSource asrc = _music.Find( asrc => asrc.clip==clip);
		if (asrc != null && !asrc.isPlaying)
			asrc.Play();
	}

	public void Pause (AudioClip clip)
	{
		AudioSource asrc = _music.Find( asrc => asrc.clip==clip);
		if (asrc != null)
			asrc.Pause();
	}
	
	
	public AudioSource PlayFX(AudioClip clip, bool doLoop = false)
	{
		// A looping effect with the same clip is restarted from the beginning instead of creating
		// a second source.
		AudioSource asrc = _sfx.Find( asrc => asrc.clip==clip);

		if  (asrc!=null)
		{
			asrc.Play();
			return asrc;
		}
		
		asrc = Play( clip ,Vector3.zero , _muteSFX, doLoop , false);
		
		// A new one-shot replaces _lastSound, so only the latest one can later be muted or checked
		// by CheckSound.
		if (doLoop)
			_sfx.Add(asrc);
		else
			_lastSound = asrc;
		
		return asrc;
	}
	
	public AudioSource PlayMusic(AudioClip clip, bool doLoop = false, bool permanent = false)
	{
		AudioSource asrc = _music.Find( asrc => asrc.clip==clip);
		
		if (asrc!=null)
		{
			asrc.Play();
			return asrc;
		}
		
		asrc = Play( clip ,Vector3.zero , _muteMusic, doLoop, permanent);
		
		if (doLoop)
			_music.Add(asrc);
		else
			_lastMusic = asrc;
		
		return asrc;
	}
	
	public AudioSource PlayBGE(AudioClip clip, bool doLoop = false, bool permanent = false)
	{
		AudioSource asrc = _bge.Find( asrc => asrc.clip==clip);
		
		if (asrc!=null)
		{
			asrc.Play();
			return asrc;
		}
		
		asrc = Play( clip ,Vector3.zero , _muteBGE, doLoop , permanent);
		
		if (doLoop)
			_bge.Add(asrc);
		else
			_lastBGE = asrc;
		
		return asrc;
	}
	
	protected AudioSource Play( AudioClip clip, Vector3 point, bool mute, bool doLoop = false, bool permanent = false)
	{
		return Play( clip, point, mute, 1, 1, doLoop, permanent);
	}
	
	protected AudioSource Play( AudioClip clip, Vector3 point, bool mute, float volume, bool doLoop = false, bool permanent = false)
	{
		return Play( clip, point, mute, volume, 1, doLoop, permanent);
	}
	
	protected AudioSource Play( AudioClip clip, Vector3 point, bool mute, float volume, float pitch,  bool doLoop = false, bool permanent = false)
	{
		GameObject go = null;
		
		AudioSource source = null;
		// Permanent sources sit on the manager's own object. Other sources get a new object at the
		// given point, named after the clip.
		if (permanent)
			source = gameObject.AddComponent<AudioSource>();
		else
		{
			go = new GameObject("Audio: " + clip.name);
			go.transform.position	= point;

			source	= go.AddComponent<AudioSource>();
		}
		
		source.clip		= clip;
		source.volume	= volume;
		source.mute		= mute;
		source.pitch	= pitch;
		source.loop		= doLoop;
		source.playOnAwake = false;
		
		source.Play();

		// One-shots are destroyed after the clip length, for example 2.5 s after start for a
		// 2.5-second clip. Looping sources are never destroyed here.
		if (!doLoop)
			if (permanent)
				Destroy(source, clip.length);
			else
				Destroy(go, clip.length);

		return source;
	}
}
