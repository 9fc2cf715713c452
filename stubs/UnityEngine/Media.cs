// Stand-in for Unity's AudioSource, AudioClip and Animation: nothing sounds or moves, but what
// was played can be read back.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip oneShot)
        {
            clip = oneShot;
            isPlaying = true;
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>The name of the animation last played.</summary>
        public string playing { get; private set; }
        public bool isPlaying => playing != null;

        public void Play(string animation) => playing = animation;
    }
}
