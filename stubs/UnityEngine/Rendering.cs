// Stand-in for the Unity engine: cameras and renderers — state only, nothing is drawn.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public void Render() { }

        // orthographic mapping around the camera position, for code that converts points
        float Scale => orthographicSize * 2f / Screen.height;
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            return new Vector3(d.x / Scale + Screen.width / 2f, d.y / Scale + Screen.height / 2f, d.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
            => transform.position + new Vector3((p.x - Screen.width / 2f) * Scale, (p.y - Screen.height / 2f) * Scale, p.z);
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
    }

    public class ParticleSystem : Component
    {
        float sizeX = 1, sizeY = 1, sizeZ = 1, size = 1, speed = 5;
        bool size3D;

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public bool startSize3D { get => ps.size3D; set => ps.size3D = value; }
            public float startSizeXMultiplier { get => ps.sizeX; set => ps.sizeX = value; }
            public float startSizeYMultiplier { get => ps.sizeY; set => ps.sizeY = value; }
            public float startSizeZMultiplier { get => ps.sizeZ; set => ps.sizeZ = value; }
        }

        public MainModule main => new MainModule(this);
        public float startSize { get => size; set => size = value; }
        public float startSpeed { get => speed; set => speed = value; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Stop(bool withChildren) => isPlaying = false;
        public void Clear() { }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        /// <summary>
        /// Any 2D collider that is not a box never contains a point in this stub, unlike Unity,
        /// which tests the collider's real shape, so only BoxCollider2D can be found by
        /// Physics2D.OverlapPointAll.
        /// </summary>
        public virtual bool OverlapPoint(Vector2 point) => false;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public override bool OverlapPoint(Vector2 point)
        {
            var local = transform.InverseTransformPoint(point);
            var r = new Rect(offset - size / 2, size);
            return r.Contains((Vector2)local);
        }
    }

    public static class Physics2D
    {
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            var l = new System.Collections.Generic.List<Collider2D>();
            foreach (Collider2D c in Engine.FindObjects(typeof(Collider2D)))
                if (c.isActiveAndEnabled && c.OverlapPoint(point)) l.Add(c);
            return l.ToArray();
        }
    }

    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }
}
