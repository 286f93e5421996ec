// Stand-ins for Unity's built-in components (animation, rendering, audio, physics, camera): plain holders
// of what is set on them, with no playback, rendering, sound or physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Values change only when code sets them, so anything Unity changes over time, such as a sound
    /// that ends or an animator moving between states, stays as it was last set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public struct AnimatorStateInfo
    {
        internal int m_iHash;
        public bool IsName(string name) { return m_iHash == Animator.StringToHash(name); }
    }

    /// Holds its parameters and the state last played; plays nothing.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> m_pBools = new Dictionary<string, bool>();
        readonly HashSet<string> m_pTriggers = new HashSet<string>();
        readonly Dictionary<int, float> m_pLayerWeights = new Dictionary<int, float>();
        string m_strState = "";
        public float speed = 1f;

        public static int StringToHash(string name) { return name.GetHashCode(); }
        public void SetBool(string name, bool value) { m_pBools[name] = value; }
        public bool GetBool(string name) { bool b; return m_pBools.TryGetValue(name, out b) && b; }
        /// <summary>
        /// Triggers stay set for good here; Unity resets one when a transition consumes it.
        /// </summary>
        public void SetTrigger(string name) { m_pTriggers.Add(name); }
        public bool IsTriggerSet(string name) { return m_pTriggers.Contains(name); }
        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { m_strState = stateName; }
        public void SetLayerWeight(int layer, float weight) { m_pLayerWeights[layer] = weight; }
        public float GetLayerWeight(int layer) { float w; return m_pLayerWeights.TryGetValue(layer, out w) ? w : layer == 0 ? 1f : 0f; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { m_iHash = StringToHash(m_strState) }; }
        public void Update(float deltaTime) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material material { get; set; }
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public class MeshRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { isPlaying |= c != null; }
        public void PlayOneShot(AudioClip c, float volumeScale) { isPlaying |= c != null; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }
    public class CircleCollider2D : Collider2D
    {
    }
    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float duration = 5f;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Light : Behaviour
    {
        public float spotAngle = 30f;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    /// Camera.main is the active camera on an object tagged MainCamera.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the point unchanged, whereas Unity maps screen pixels into world space.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
    }
}
