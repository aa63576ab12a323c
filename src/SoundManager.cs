/*
 * Plays the game's sounds from one manager reached through Static, which Awake points at the
 * newest instance; the static music methods act through it. All effects share effectSource, so a
 * new effect replaces the one playing. Each effect call checks "sound_on" and finds its clip by
 * name in clips. Each music name gets a child object with its own AudioSource, made on first use
 * and cached, so several tracks can run together. Pausing stops a track and remembers its name,
 * and resuming plays it again only if it was remembered.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One in each scene. Effects play their own clip through effectSource while "sound_on" is 1;
/// music plays the clip of its name on its own source while "music_on" is 1, and is stopped,
/// paused and resumed by that name. Customer sounds pick the clip of the customer's index.
/// </summary>
public class SoundManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake; every static method below goes through it.
	/// </summary>
	public static SoundManager Static;

	public bool PauseSound;
	public AudioClip CoffeeFillSound, TikkiFrySound, SausageFrySound, FoodBurnSound, FriesFrySound;
	// every other clip, found by name, e.g. "ButtonSound" or "CustomerComeSound1"
	public AudioClip[] clips;
	public AudioSource effectSource;

	private Dictionary<string, AudioSource> music = new Dictionary<string, AudioSource> ();
	private HashSet<string> paused = new HashSet<string> ();

	void Awake () {
		Static = this;
	}

	/// <summary>
	/// A linear search by exact name: the first match wins, and a missing name gives null.
	/// </summary>
	AudioClip clip (string clipName) {
		foreach (AudioClip c in clips) {
			if (c.name == clipName) {
				return c;
			}
		}
		return null;
	}

	void play (string clipName) {
		// Read on every call, so a change takes effect at once; any value other than 1 plays
		// nothing.
		if (PlayerPrefs.GetInt ("sound_on") == 1) {
			effectSource.clip = clip (clipName);
			effectSource.Play ();
		}
	}

	/// <summary>
	/// The child object is named after the track; later calls reuse the same source.
	/// </summary>
	AudioSource musicSource (string musicName) {
		if (!music.ContainsKey (musicName)) {
			GameObject source = new GameObject (musicName);
			source.transform.parent = transform;
			music [musicName] = source.AddComponent<AudioSource> ();
		}
		return music [musicName];
	}

	public static void DPlayMusicInstance (string musicName, bool loop, bool once, float volume, float delay) {
		// music_on is checked only when a track starts; a track already playing keeps playing.
		if (PlayerPrefs.GetInt ("music_on") == 1) {
			AudioSource source = Static.musicSource (musicName);
			source.clip = Static.clip (musicName);
			source.loop = loop;
			source.volume = volume;
			source.Play ();
		}
	}

	public static void StopMusic (string musicName) {
		Static.musicSource (musicName).Stop ();
		// Clearing the name means a ResumeMusic after a stop does nothing.
		Static.paused.Remove (musicName);
	}

	public static void PauseMusic (string musicName) {
		// A track that is not playing is not marked, so ResumeMusic won't start it.
		if (Static.musicSource (musicName).isPlaying) {
			Static.musicSource (musicName).Stop ();
			Static.paused.Add (musicName);
		}
	}

	public static void ResumeMusic (string musicName) {
		if (Static.paused.Remove (musicName)) {
			Static.musicSource (musicName).Play ();
		}
	}

	public void InnerBgSoundPlay () {
		DPlayMusicInstance ("InnerBgSound", true, false, 1, 0);
	}

	public void AddLattuceSoundPlay () { play ("AddLattuceSound"); }
	public void AddTomatoSoundPlay () { play ("AddTomatoSound"); }
	public void ButtonSoundPlay () { play ("ButtonSound"); }
	public void CoinCollectSoundPlay () { play ("CoinCollectSound"); }
	public void FoodUpgradeSoundPlay () { play ("FoodUpgradeSound"); }
	public void FriesSoundPlay () { play ("FriesSound"); }
	public void LevelCompleteSoundPlay () { play ("LevelCompleteSound"); }
	public void LevelFailedSoundPlay () { play ("LevelFailedSound"); }
	public void LevelFailedTimeOutSoundPlay () { play ("LevelFailedTimeOutSound"); }
	public void LevelStartSoundPlay () { play ("LevelStartSound"); }
	public void MultiplayerConnectedSoundPlay () { play ("MultiplayerConnectedSound"); }
	public void MultiplayerDrawSoundPlay () { play ("MultiplayerDrawSound"); }
	public void MultiplayerFailSoundPlay () { play ("MultiplayerFailSound"); }
	public void MultiplayerWinSoundPlay () { play ("MultiplayerWinSound"); }
	public void NewItemUnlockSoundPlay () { play ("NewItemUnlockSound"); }
	public void PromptPopUpSoundPlay () { play ("PromptPopUpSound"); }
	public void PuddingRefillSoundPlay () { play ("PuddingRefillSound"); }
	public void ReadySoundPlay () { play ("ReadySound"); }
	public void TableItemTapSoundPlay () { play ("TableItemTapSound"); }
	/// <summary>
	/// index is the customer's index, 0..2 as Scenes builds them, so index 2 plays
	/// CustomerComeSound2.
	/// </summary>
	public void CustomerComeSoundPlay (int index) { play ("CustomerComeSound" + index); }
	public void CustomerImpatientSoundPlay (int index) { play ("CustomerImpatientSound" + index); }
	public void CustomerAngrySoundPlay (int index) { play ("CustomerAngrySound" + index); }
	public void CustomerLeaveSoundPlay (int index) { play ("CustomerLeaveSound" + index); }
	public void StarSoundPlay (int index) { play ("StarSound" + index); }
}
