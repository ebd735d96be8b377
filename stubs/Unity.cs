// Stand-in for Unity (engine, UI, TextMeshPro): only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component { public GameObject gameObject; }
    public class MonoBehaviour : Component { }
    public class ScriptableObject { }
    public class Sprite { public string name; }

    public class GameObject
    {
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();
        public List<GameObject> children = new List<GameObject>();

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// No Awake or Start runs here, unlike Unity, which calls Awake when a MonoBehaviour is
        /// added to an active GameObject; Build invokes both itself.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Inactive children are searched too, unlike Unity, whose call without includeInactive
        /// skips inactive GameObjects.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI { public class Image : Component { public Sprite sprite; } }

namespace TMPro { public class TextMeshProUGUI : UnityEngine.Component { public string text; } }
