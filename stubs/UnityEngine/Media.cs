// Stand-in for the Unity engine: audio, video, animation, renderers, sprite atlases — nothing is played or drawn;
// audio and video finish as if played (a video ends after one frame).
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; internal set; } = 1f;
        /// <summary>
        /// The frequency is fixed at 44100 for every clip, whereas Unity reports the clip's own
        /// sample rate.
        /// </summary>
        public int frequency => 44100;
    }

    // Nothing is heard: a clip "plays" for its length in game time.
    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] float m_Volume = 1;
        [SerializeField] bool m_Loop, m_Mute, m_PlayOnAwake = true;
        float endTime = -1;
        public AudioClip clip { get => m_Clip; set => m_Clip = value; }
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public bool loop { get => m_Loop; set => m_Loop = value; }
        public bool mute { get => m_Mute; set => m_Mute = value; }
        public bool playOnAwake { get => m_PlayOnAwake; set => m_PlayOnAwake = value; }
        public float time { get; set; }
        public bool isPlaying => endTime >= 0 && (m_Loop || Time.time < endTime);
        public void Play() { endTime = Time.time + (m_Clip != null ? m_Clip.length : 0); }
        /// <summary>
        /// The delay is ignored and the clip starts at once, whereas Unity holds playback back by
        /// the given number of samples.
        /// </summary>
        public void Play(ulong delay) => Play();
        /// <summary>
        /// Nothing is played or tracked, so isPlaying is not changed by a one-shot.
        /// </summary>
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() => endTime = -1;
        /// <summary>
        /// Pause clears endTime like Stop, and UnPause does nothing, so a paused source never
        /// resumes here, whereas Unity continues from where it paused.
        /// </summary>
        public void Pause() => endTime = -1;
        public void UnPause() { }
    }

    public class AudioListener : Behaviour { }

    public struct AnimatorStateInfo { }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    // Parameters are kept; there is no animation to run.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed { get; set; } = 1;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void Play(string stateName) { }
        public void Play(string stateName, int layer) { }
        public void Play(string stateName, int layer, float normalizedTime) { }
        public void Update(float deltaTime) { }
    }

    public class Animation : Behaviour { }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] keys = new Keyframe[0];
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time)
                {
                    var a = keys[i - 1]; var b = keys[i];
                    return Mathf.Lerp(a.value, b.value, (t - a.time) / Math.Max(1e-6f, b.time - a.time));
                }
            return keys[keys.Length - 1].value;
        }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
            => new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get => material; set => material = value; }
        /// <summary>
        /// Only the first material of an assigned array is kept, and the getter returns at most
        /// one, whereas Unity keeps every material slot.
        /// </summary>
        public Material[] materials { get => material == null ? new Material[0] : new[] { material }; set => material = value.Length > 0 ? value[0] : null; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; }
    }

    public class MeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }

    public class CanvasRenderer : Component
    {
        Material material;
        Mesh mesh;
        Color color = Color.white;
        public void SetMaterial(Material m, int index) => material = m;
        public void SetMesh(Mesh m) => mesh = m;
        public void SetColor(Color c) => color = c;
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
    }

    public static class GUILayout
    {
        public static void Label(string text, GUIStyle style) { }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object { }

    // Nothing is decoded: a played clip ends after one frame (loopPointReached).
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;

        [SerializeField] VideoClip m_Clip;
        [SerializeField] string m_Url;
        [SerializeField] RenderTexture m_TargetTexture;
        [SerializeField] bool m_Looping, m_PlayOnAwake = true;
        bool playing;
        int endFrame;

        public VideoClip clip { get => m_Clip; set => m_Clip = value; }
        public string url { get => m_Url; set => m_Url = value; }
        public RenderTexture targetTexture { get => m_TargetTexture; set => m_TargetTexture = value; }
        public bool playOnAwake { get => m_PlayOnAwake; set => m_PlayOnAwake = value; }
        public bool isPlaying => playing;
        public double time { get; set; }

        public void Play()
        {
            if (playing) return;
            playing = true;
            endFrame = Engine.FrameCount + 1;
            Engine.OnFrame += Tick;
        }

        void Tick()
        {
            if (!playing || destroyed) { Engine.OnFrame -= Tick; return; }
            if (Engine.FrameCount < endFrame) return;
            if (m_Looping) endFrame = Engine.FrameCount + 1;
            else { playing = false; Engine.OnFrame -= Tick; }
            loopPointReached?.Invoke(this);
        }

        public void Pause() => playing = false;
        public void Stop()
        {
            playing = false;
            time = 0;
        }
    }
}

namespace UnityEngine.U2D
{
    public static class SpriteAtlasManager
    {
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;
    }

    public class SpriteAtlas : Object
    {
        /// <summary>
        /// Any name yields a new Sprite with that name, whereas Unity returns null when the atlas
        /// has no sprite of that name.
        /// </summary>
        public Sprite GetSprite(string name) => new Sprite { name = name };
    }
}

// namespaces that the game only imports
namespace UnityEngine.SceneManagement { class Imported { } }
namespace UnityEngine.Profiling { class Imported { } }
namespace UnityEngine.Assertions { class Imported { } }
namespace UnityEngine.Serialization { class Imported { } }
namespace UnityEngine.SocialPlatforms { class Imported { } }
namespace UnityEngine.PlayerLoop { class Imported { } }
namespace UnityEngine.Playables { class Imported { } }
namespace UnityEngineInternal { class Imported { } }

namespace UnityEngine
{
    // There is no Java VM: static calls do nothing and return the default value.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) => default;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
