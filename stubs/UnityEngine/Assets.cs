// Stand-in for the game engine (UnityEngine), which cannot be had here: lights, sounds, materials
// and textures as plain state; nothing is drawn or heard.
namespace UnityEngine
{
    public class Light : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume;
        public float dopplerLevel;
        public float minDistance;
        public float maxDistance;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Pause() => isPlaying = false;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
        private Material own;

        /// <summary>Reading it gives this renderer its own copy of the shared material.</summary>
        public Material material => own ??= new Material { name = sharedMaterial.name, mainTexture = sharedMaterial.mainTexture };
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
