// Stand-in for the Unity engine's renderer, animation, sound and camera, plain: they keep what they
// are given and draw or play nothing. See README.md.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }

        public Vector2 GetTextureOffset(string property) { return offsets.TryGetValue(property, out Vector2 v) ? v : Vector2.zero; }

        public void SetTextureScale(string property, Vector2 scale) { scales[property] = scale; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Animation : Behaviour
    {
        [SerializeField] string playing;

        public bool Play(string animation)
        {
            playing = animation;
            // Always true; Unity returns false when the named clip can't be played.
            return true;
        }

        public void Stop() { playing = null; }

        /// <summary>
        /// Stays true until Stop or another Play; Unity's turns false when a clip that does not
        /// loop ends.
        /// </summary>
        public bool IsPlaying(string animation) { return playing == animation; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        /// <summary>Makes a "One shot audio" object that plays the clip at that volume.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            // Unity destroys this object when the clip ends; here it is kept.
            GameObject g = new GameObject("One shot audio");
            g.transform.position = position;
            AudioSource source = g.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
        }
    }

    /// <summary>Orthographic: screen points from the camera's position, size, rect and the screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = g.GetComponent<Camera>();
                    // Unity's Camera.main only takes an enabled camera; this one ignores enabled.
                    if (camera != null) return camera;
                }
                return null;
            }
        }

        float pixelWidth { get { return rect.width * Screen.width; } }
        float pixelHeight { get { return rect.height * Screen.height; } }
        float halfWidth { get { return orthographicSize * pixelWidth / pixelHeight; } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(rect.x * Screen.width + (d.x / halfWidth + 1) / 2 * pixelWidth,
                rect.y * Screen.height + (d.y / orthographicSize + 1) / 2 * pixelHeight, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + ((p.x - rect.x * Screen.width) / pixelWidth * 2 - 1) * halfWidth,
                c.y + ((p.y - rect.y * Screen.height) / pixelHeight * 2 - 1) * orthographicSize, c.z + p.z);
        }
    }
}
