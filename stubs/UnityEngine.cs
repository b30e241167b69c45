// A plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public record struct Vector2(float x, float y);

  public record struct Vector3(float x, float y, float z)
  {
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
  }

  public enum Quaternion { identity }

  public enum ForceMode2D { Impulse }

  public class Object
  {
    public static List<Component> scene = new();
    protected static decimal time;
    static HashSet<(Component, Component)> touching = new();

    /// <summary>
    /// Unlike Unity, which destroys a single object or component, this marks the whole GameObject;
    /// it is removed at the end of the Step where the time passes.
    /// </summary>
    public static void Destroy(GameObject target, float seconds = 0) => target.dies = time + (decimal)seconds;

    /// <summary>
    /// Returns nothing, unlike Unity's Instantiate, which returns the clone.
    /// </summary>
    public static void Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
    {
      var copy = new GameObject { tag = prefab.tag, position = position };
      scene.Where(c => c.gameObject == prefab).ToList().ForEach(c => copy.Add((Component)c.MemberwiseClone()));
    }

    // One fixed step of 0.02 s and one frame, in Unity's order.
    public static void Step()
    {
      foreach (var c in Live().Where(c => !c.started))
      {
        c.started = true;
        c.Call("Start");
      }
      Live().ForEach(c => c.Call("FixedUpdate"));
      foreach (var body in Live().OfType<Rigidbody2D>())
      {
        body.gameObject.position += new Vector3(body.velocity.x * 0.02F, body.velocity.y * 0.02F, 0);
      }
      var colliders = Live().OfType<Collider2D>();
      foreach (var a in colliders)
      {
        foreach (var b in colliders)
        {
          var p = a.gameObject.position;
          var q = b.gameObject.position;
          // Unlike Unity's collider shapes, any two colliders less than 1 unit apart touch. No
          // exit message is sent.
          if (a == b || float.Hypot(p.x - q.x, p.y - q.y) >= 1)
          {
            touching.Remove((a, b));
          }
          else if (touching.Add((a, b)))
          {
            scene.Where(c => c.gameObject == a.gameObject).ToList().ForEach(c => c.Call("OnTriggerEnter2D", b));
          }
        }
      }
      time += 0.02M;
      Live().ForEach(c => c.Call("Update"));
      foreach (var c in Live().OfType<MonoBehaviour>().Where(c => c.repeat != null && c.next <= time))
      {
        c.next += c.every;
        c.Call(c.repeat);
      }
      scene.RemoveAll(c => c.gameObject.dies <= time);
    }

    public static List<Component> Live() => scene.Where(c => c.gameObject.active).ToList();
  }

  public class GameObject : Object
  {
    public string tag;
    public Vector3 position;
    internal bool active = true;
    internal decimal dies = decimal.MaxValue;

    public void SetActive(bool value) => active = value;

    public T GetComponent<T>() where T : Component => scene.OfType<T>().FirstOrDefault(c => c.gameObject == this);

    public T Add<T>(T component = null) where T : Component, new()
    {
      component ??= new T();
      component.gameObject = this;
      scene.Add(component);
      return component;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;
    internal bool started;
    public GameObject transform => gameObject;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    internal void Call(string name, params object[] args)
    {
      GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    }
  }

  public class MonoBehaviour : Component
  {
    internal string repeat;
    internal decimal next, every;

    public void InvokeRepeating(string name, float first, float every)
    {
      repeat = name;
      next = time + (decimal)first;
      this.every = (decimal)every;
    }
  }

  public class Rigidbody2D : Component
  {
    internal Vector3 velocity;

    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += new Vector3(force.x, force.y, 0);
  }

  public class Collider2D : Component { }

  public class AudioSource : Component
  {
    /// <summary>
    /// Does nothing here; Unity plays the assigned clip.
    /// </summary>
    public void Play() { }
  }

  public class Animator : Component
  {
    /// <summary>
    /// Ignores both arguments; Unity sets the animator parameter.
    /// </summary>
    public void SetBool(string name, bool value) { }
  }

  public class Sprite { }

  public static class Input
  {
    public static float horizontal, vertical;

    public static float GetAxisRaw(string axis) => axis == "Horizontal" ? horizontal : vertical;
  }

  public static class Random
  {
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
  }
}

namespace UnityEngine.UI
{
  public class Image
  {
    public Sprite sprite;
    public bool enabled = true;
  }

  public class Text
  {
    public string text;
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    public static Dictionary<string, System.Action> scenes = new();

    public static void LoadScene(string name)
    {
      Object.scene.Clear();
      scenes[name]();
    }
  }
}
