// Stand-in for Unity's Object, Component and Behaviour: no engine runs here, only what the game's
// scripts and the example host call.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // As in Unity, `if (obj)` is false for a missing object.
        public static implicit operator bool(Object obj) => obj is not null;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
