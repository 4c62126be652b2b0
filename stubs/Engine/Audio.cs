// Stand-in for the Unity engine's AudioSource and AudioClip (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        [System.NonSerialized] bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    // A blank placeholder: the game's sounds are not here.
    public class AudioClip : Object
    {
    }

    public class AudioListener : Behaviour
    {
    }
}
