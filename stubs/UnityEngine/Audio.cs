// Stand-in for the engine's audio source and clips, written from the scripts' calls: no sound is made;
// every clip played is kept in order so the host and tests can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public List<AudioClip> playedClips { get; } = new List<AudioClip>();
        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip clip) { playedClips.Add(clip); }
        public void Play() { if (clip == null) return; playedClips.Add(clip); isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object { }
}
