using UnityEngine;

namespace MHomiLibrary
{
    /// <summary>
    /// Plays the named clip (SoundClips, set in the scene) as background music or as an effect, each on an
    /// AudioSource of its own.
    /// </summary>
    public class MGameSoundMng : HSingleton<MGameSoundMng>
    {
        public AudioClip[] SoundClips = new AudioClip[0];

        public AudioSource BgmSource;
        public AudioSource EffectSource;

        void Awake()
        {
            BgmSource = gameObject.AddComponent<AudioSource>();
            EffectSource = gameObject.AddComponent<AudioSource>();
        }

        public void Play(string strClipName, bool bLoop, bool bBgm)
        {
            AudioSource cSource = bBgm ? BgmSource : EffectSource;
            cSource.clip = System.Array.Find(SoundClips, cClip => cClip.name == strClipName);
            cSource.loop = bLoop;
            cSource.Play();
        }

        public void Stop(bool bBgm)
        {
            (bBgm ? BgmSource : EffectSource).Stop();
        }
    }
}
