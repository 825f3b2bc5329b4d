// Stand-in for the engine's components and services (transform, physics, GUI, input, audio,
// camera, application, saved preferences, log). They keep state and compute; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent;

        public Transform root => parent == null ? this : parent.root;
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
        public void Translate(Vector3 v) => position = position + rotation * v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public Vector3 TransformDirection(Vector3 v) => rotation * v;
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>
        /// The velocity changes at once, scaled by Time.deltaTime, and no frame moves the body by
        /// it, unlike Unity, whose physics step applies the force and moves the body.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity = velocity + mode switch
        {
            ForceMode.Force => force * Time.deltaTime / mass,
            ForceMode.Acceleration => force * Time.deltaTime,
            ForceMode.Impulse => force / mass,
            _ => force,
        };

        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            AddForce(transform.TransformDirection(force), mode);
    }

    /// <summary>An axis-aligned box: centre at the position, size the localScale.</summary>
    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        public static void IgnoreCollision(Collider a, Collider b, bool ignore = true)
        {
            ignored.Remove((a, b)); ignored.Remove((b, a));
            if (ignore) ignored.Add((a, b));
        }

        public static bool GetIgnoreCollision(Collider a, Collider b) => ignored.Contains((a, b)) || ignored.Contains((b, a));

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Raycast(origin, direction, out _, distance);
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity);
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit) =>
            Raycast(start, end - start, out hit, (end - start).magnitude);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = default;
            hit.distance = float.MaxValue;
            var d = direction.normalized;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            foreach (var c in Host.Live().Select(g => g.collider).Where(c => c != null))
            {
                // Each collider is tested as a box centred on its object's position with the size
                // of its localScale, whatever its shape, unlike Unity, which casts against the
                // collider's own geometry.
                var p = c.transform.position;
                var s = c.transform.localScale / 2;
                float[] min = { p.x - s.x, p.y - s.y, p.z - s.z }, max = { p.x + s.x, p.y + s.y, p.z + s.z };
                if (Enumerable.Range(0, 3).All(i => o[i] > min[i] && o[i] < max[i])) continue;
                float near = 0, far = distance;
                int axis = -1;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (dir[i] == 0) { if (o[i] < min[i] || o[i] > max[i]) near = far + 1; continue; }
                    float t1 = (min[i] - o[i]) / dir[i], t2 = (max[i] - o[i]) / dir[i];
                    if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = i; }
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near > far || axis < 0 || near >= hit.distance) continue;
                var n = new float[3];
                n[axis] = -Math.Sign(dir[axis]);
                hit = new RaycastHit { collider = c, distance = near, point = origin + d * near, normal = new Vector3(n[0], n[1], n[2]) };
            }
            return hit.collider != null;
        }
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class Material { public Vector2 mainTextureOffset; }
    public class Renderer : Component { public Material material = new Material(); }
    public class SpriteRenderer : Renderer { public Sprite sprite; }
    public class GUIText : Component { public string text; }

    public class GUITexture : Component
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public enum TextAnchor { UpperLeft, MiddleCenter }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string name) => styles.TryGetValue(name, out var s) ? s : styles[name] = new GUIStyle();
    }

    /// <summary>Buttons and labels are recorded in drawn, one entry per call, for the frame.</summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        internal static Vector2? click;
        public static readonly List<(Rect rect, string text, Texture image, int fontSize)> drawn = new List<(Rect, string, Texture, int)>();

        internal static void Reset() { skin = new GUISkin(); click = null; drawn.Clear(); }

        static bool Draw(Rect rect, string text, Texture image, GUIStyle style)
        {
            drawn.Add((rect, text, image, style?.fontSize ?? 0));
            return click.HasValue && rect.Contains(click.Value);
        }

        public static bool Button(Rect rect, string text) => Draw(rect, text, null, null);
        public static bool Button(Rect rect, string text, GUIStyle style) => Draw(rect, text, null, style);
        public static bool Button(Rect rect, Texture image) => Draw(rect, null, image, null);
        public static void Label(Rect rect, string text, GUIStyle style) => Draw(rect, text, null, style);
    }

    public enum KeyCode { Z, X, C, Escape, Home, Mouse0, Mouse1 }

    public static class Input
    {
        static readonly Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        internal static void Reset() { held.Clear(); axes.Clear(); }

        /// <summary>A key pressed now goes down on the next frame.</summary>
        internal static void Hold(KeyCode key, bool down)
        {
            if (!down) held.Remove(key);
            else if (!held.ContainsKey(key)) held[key] = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) => held.ContainsKey(key);
        public static bool GetKeyDown(KeyCode key) => held.TryGetValue(key, out var f) && f == Time.frameCount;
        public static float GetAxis(string axis) => axes.TryGetValue(axis, out var v) ? v : 0;
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
        /// <summary>
        /// The size changes at once here, unlike Unity, which applies a resolution switch when the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public class AudioClip : Object
    {
        public float length;
        public bool isReadyToPlay = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;
        /// <summary>Host side: the clip of the last Play and how many Plays there were.</summary>
        public AudioClip played;
        public int plays;

        /// <summary>
        /// No sound plays, and isPlaying stays true from the first Play on, unlike Unity, where it
        /// turns false when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; played = clip; plays++; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;
    }

    public class Animation : Behaviour
    {
        string playing;
        /// <summary>
        /// The name stays playing for good, unlike Unity, where IsPlaying turns false when the clip
        /// ends.
        /// </summary>
        public void CrossFade(string name) => playing = name;
        public bool IsPlaying(string name) => playing == name;
    }

    public class Camera : Behaviour
    {
        Matrix4x4? projection;

        public static Camera main => Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>A 60 degree perspective with near 0.3 and far 1000 until one is set.</summary>
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (projection.HasValue) return projection.Value;
                float f = 1 / MathF.Tan(MathF.PI / 6), near = 0.3f, far = 1000f;
                var p = new Matrix4x4();
                p[0, 0] = f * Screen.height / Screen.width; p[1, 1] = f;
                p[2, 2] = (far + near) / (near - far); p[2, 3] = 2 * far * near / (near - far); p[3, 2] = -1;
                return p;
            }
            set => projection = value;
        }

        /// <summary>World to camera space, which looks down its -z as the engine's does.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                var world = System.Numerics.Matrix4x4.CreateFromQuaternion(transform.rotation.N) *
                    System.Numerics.Matrix4x4.CreateTranslation(transform.position.N);
                System.Numerics.Matrix4x4.Invert(world, out var view);
                var m = new Matrix4x4 { m = System.Numerics.Matrix4x4.Transpose(view * System.Numerics.Matrix4x4.CreateScale(1, 1, -1)) };
                return m;
            }
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel;
        /// <summary>Host side: true once Quit was called.</summary>
        public static bool quit;

        /// <summary>
        /// Only the name and the level-load time are recorded and every object stays in the scene,
        /// unlike Unity, which destroys the current scene's objects when a level loads.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; Time.levelLoad = Time.time; Console.WriteLine("LoadLevel: " + name); }
        /// <summary>
        /// The index's digits become loadedLevelName, unlike Unity, which gives the scene's name.
        /// </summary>
        public static void LoadLevel(int index) { loadedLevel = index; LoadLevel(index.ToString()); }
        /// <summary>
        /// The program keeps running after this, unlike a built Unity player, which closes.
        /// </summary>
        public static void Quit() { quit = true; Console.WriteLine("Quit"); }
    }

    /// <summary>Values in memory; Save writes them to a file that the next start reads.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, object> values = Load();

        static Dictionary<string, object> Load()
        {
            var d = new Dictionary<string, object>();
            if (!File.Exists(file)) return d;
            foreach (var l in File.ReadAllLines(file).Select(l => l.Split('\t')))
                d[l[1]] = l[0] == "i" ? int.Parse(l[2]) : l[0] == "f" ? float.Parse(l[2]) : l[2];
            return d;
        }

        /// <summary>
        /// Values reach the file only through Save, unlike Unity, which also writes them when the
        /// application quits.
        /// </summary>
        public static void Save() => File.WriteAllLines(file, values.Select(kv =>
            (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + kv.Key + "\t" + kv.Value));

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// These draw nothing, unlike Unity, which shows the lines in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0, bool depthTest = true) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
