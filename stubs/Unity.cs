// Stand-in for Unity's UnityEngine and UnityEngine.UI: a scene of game objects with components, nothing drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public List<Transform> children = new();

        public Transform GetChild(int index) => children[index];
    }

    public class GameObject
    {
        private List<Component> components = new();
        public bool activeSelf = true;

        public GameObject(params GameObject[] children) => AddComponent<Transform>().children.AddRange(children.Select(child => child.transform));

        public Transform transform => GetComponent<Transform>();

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// This only sets the flag, unlike Unity, where deactivating also hides the children and
        /// fires OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
