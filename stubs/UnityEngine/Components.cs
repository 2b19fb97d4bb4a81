// Stand-in for the Unity engine (not the engine): renderers, animator, 2D body and camera. Nothing is drawn or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Material
    {
        Color? tint;
        public Color color { get => tint ?? Color.white; set => tint = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        List<Vector3> positions = new List<Vector3> { Vector3.zero, Vector3.zero };
        public void SetVertexCount(int count)
        {
            while (positions.Count < count) positions.Add(Vector3.zero);
            if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
        }
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
        internal override Component Clone()
        {
            var c = (LineRenderer)base.Clone();
            c.positions = positions.ToList();
            return c;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    /// <summary>No animation controllers: the host says which state plays.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = "";
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void Play(string stateName) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = state };
        internal override Component Clone()
        {
            var c = (Animator)base.Clone();
            c.bools = new Dictionary<string, bool>(bools);
            return c;
        }
    }

    /// <summary>Forces change the velocities; nothing moves the body or pulls it down.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        public bool isKinematic;

        float Step(ForceMode2D mode) => mode == ForceMode2D.Impulse ? 1f / mass : Time.fixedDeltaTime / mass;
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => velocity += force * Step(mode);
        public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force) => angularVelocity += torque * Step(mode);
    }

    /// <summary>An orthographic view from its transform and the Screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main => Host.Scene().Where(g => g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        Vector3 half => new Vector3(orthographicSize * Screen.width / Screen.height, orthographicSize, 1);

        public Vector3 ViewportToWorldPoint(Vector3 v) =>
            transform.position + transform.rotation * new Vector3((v.x * 2 - 1) * half.x, (v.y * 2 - 1) * half.y, v.z);

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var local = transform.rotation.inverse * (p - transform.position);
            return new Vector3((local.x / half.x + 1) / 2, (local.y / half.y + 1) / 2, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s) =>
            ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));

        /// <summary>A ray along the camera's forward (+z) through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 s) =>
            new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), transform.rotation * Vector3.forward);
    }
}
