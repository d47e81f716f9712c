// Stand-in for the engine's audio: clips with a name and a length, sources that play them for that long
// (or until stopped, or for ever when looping), and the listener's global volume. Nothing is heard: each
// Play prints the source's object and the clip.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A silent clip of lengthSamples / frequency seconds.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        float vol = 1f, startedAt;
        bool playing;
        public AudioClip clip;
        public bool loop;

        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }

        public bool isPlaying
        {
            get { return playing && clip != null && (loop || Time.time < startedAt + clip.length); }
        }

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
            Engine.Output("[audio] " + name + " plays " + (clip == null ? "nothing" : clip.name) + (loop ? " (loop)" : ""));
        }

        public void Stop() { playing = false; }
    }

    public static class AudioListener
    {
        static float vol = 1f;

        public static float volume
        {
            get { return vol; }
            set { vol = value; Engine.Output("[audio] listener volume " + value); }
        }
    }
}
