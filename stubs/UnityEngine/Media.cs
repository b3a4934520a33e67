// Stand-in for Unity's audio, animation and textures: nothing is played or drawn; each sound and each animation
// asked for is printed.
namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public float length { get; }
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        float vol = 1, endsAt;
        bool playingLoop;

        public bool isPlaying => playingLoop || Time.time < endsAt;

        public float volume
        {
            get => vol;
            set
            {
                if (vol != value && playingLoop) Engine.Print($"music {clip?.name} volume {value:F2}");
                vol = value;
            }
        }

        public void Play()
        {
            playingLoop = loop;
            endsAt = Time.time + (clip?.length ?? 0);
            Engine.Print($"{(loop ? "music" : "sound")} {clip?.name} volume {vol:F2}");
        }

        public void PlayOneShot(AudioClip one) => Engine.Print($"sound {one?.name} volume {vol:F2}");
    }

    public class Animator : Behaviour
    {
        string state;

        // Asked again for the state it is already in, an animator goes on as it was.
        public void Play(string stateName)
        {
            if (state != stateName) Engine.Print($"animation {gameObject.name}: {stateName}");
            state = stateName;
        }

        internal override void OnEnabledChanged() { if (!enabled) state = null; }
    }
}
