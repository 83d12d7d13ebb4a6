// A plain stand-in for Unity: only the members that src/ and the start call.
namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }
    public class Object
    {
        /// <summary>
        /// True for any non-null reference in this stub, unlike Unity, where a destroyed object
        /// also tests false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
        /// <summary>
        /// Removes the object from the scene list at once, whereas Unity delays destruction until
        /// the end of the current frame.
        /// </summary>
        public static void Destroy(Object o) => GameObject.scene.Remove((GameObject)o);
    }
    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public string name, tag;
        public bool active = true;
        public Transform transform;
        public List<Component> components = new();
        /// <summary>
        /// The tag starts out equal to the name in this stub, unlike Unity, where a new object is
        /// tagged Untagged.
        /// </summary>
        public GameObject(string name) { this.name = tag = name; transform = AddComponent<Transform>(); scene.Add(this); }
        public void SetActive(bool value) => active = value;
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Rigidbody : Component { public Vector3 velocity; public bool isKinematic; }
    public class Transform : Component
    {
        Transform parent;
        Vector3 localPosition, localAngles;
        public Vector3 position
        {
            get => parent ? parent.position + localPosition : localPosition;
            set => localPosition = parent ? value - parent.position : value;
        }
        public Vector3 eulerAngles
        {
            get => parent ? parent.eulerAngles + localAngles : localAngles;
            set => localAngles = parent ? value - parent.eulerAngles : value;
        }
        public Vector3 forward => Turn(0, 0, 1);
        Vector3 Turn(float x, float y, float z)
        {
            var angles = eulerAngles * (MathF.PI / 180);
            var turned = System.Numerics.Vector3.Transform(new(x, y, z), System.Numerics.Quaternion.CreateFromYawPitchRoll(angles.y, angles.x, angles.z));
            return new(turned.X, turned.Y, turned.Z);
        }
        public void Translate(float x, float y, float z) => position += Turn(x, y, z);
        public void Rotate(float x, float y, float z) => localAngles += new Vector3(x, y, z);
        public void SetParent(Transform newParent)
        {
            var (worldPosition, worldAngles) = (position, eulerAngles);
            parent = newParent;
            (position, eulerAngles) = (worldPosition, worldAngles);
        }
    }
    public enum KeyCode { E, Escape }
    public static class Input
    {
        public static string[] words = { };
        public static float GetAxis(string name) => words.Where(w => w.StartsWith(name.Replace(' ', '_') + "=")).Select(w => float.Parse(w[(name.Length + 1)..])).FirstOrDefault();
        public static bool GetKeyDown(KeyCode key) => words.Contains($"{key}");
        public static bool GetKeyUp(KeyCode key) => words.Contains("-" + key);
    }
    /// <summary>
    /// Fixed at one sixtieth of a second in this stub, whereas Unity measures each frame's real
    /// duration.
    /// </summary>
    public static class Time { public static float deltaTime = 1 / 60f; }
    public static class Cursor { public static bool visible = true; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Application { public static void Quit() => Environment.Exit(0); }
    public record struct Ray(Vector3 origin, Vector3 direction);
    public record struct RaycastHit(Collider collider);
    public static class Physics
    {
        public static IEnumerable<Collider> Touching(Vector3 point) => GameObject.scene.Where(o => o.active).Select(o => o.GetComponent<Collider>()).Where(c => c && (c.transform.position - point).magnitude < 0.5f);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            for (float distance = 0; distance <= maxDistance && !hit.collider; distance += 0.1f)
                hit.collider = Touching(ray.origin + ray.direction * (distance / ray.direction.magnitude)).FirstOrDefault();
            return hit.collider;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static string requested; public static void LoadScene(string name) => requested = name; }
}
