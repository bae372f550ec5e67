// Stands in for Unity's engine: what draws, sounds and animates; no screen or sound device here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool enabled = true;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        // the clips played, in order
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            this.played.Add(clip);
        }
    }

    public class Animation : Component
    {
        private string playing;

        public bool Play(string animation)
        {
            this.playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return this.playing == name;
        }
    }
}
