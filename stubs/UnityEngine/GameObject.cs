// Stand-in for Unity's GameObject: a named, tagged set of components that is switched on and off.
// No parent hierarchy is kept, so activeInHierarchy is activeSelf.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf;
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject => this;

        // Activation calls OnEnable of its MonoBehaviours; deactivation stops their coroutines.
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (value) Engine.Enable(behaviour);
                else Engine.StopCoroutines(behaviour);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf) Engine.Enable(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method, public or not, on each of its MonoBehaviours that has it.
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName);
        }

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }
}
