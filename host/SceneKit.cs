using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Small helpers the scene builders share: plain objects, labels and buttons under a parent.
    /// A builder makes its top object inactive, wires the inspector fields, then activates it, so
    /// that Awake sees the fields set as it would in a loaded scene.
    /// </summary>
    public static class SceneKit
    {
        public static GameObject Obj(string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            return go;
        }

        /// <summary>A root object, made inactive so its children are built before any Awake.</summary>
        public static GameObject Root(string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        public static Text Label(string name, Transform parent, string text = "")
        {
            Text t = Obj(name, parent).AddComponent<Text>();
            t.text = text;
            return t;
        }

        /// <summary>A label whose text one of the game's Set…Text scripts fills in.</summary>
        public static Text Label<T>(string name, Transform parent) where T : Component
        {
            Text t = Label(name, parent);
            t.gameObject.AddComponent<T>();
            return t;
        }

        public static Button Button(string name, Transform parent)
        {
            return Obj(name, parent).AddComponent<Button>();
        }

        public static Image Image(string name, Transform parent)
        {
            return Obj(name, parent).AddComponent<Image>();
        }
    }
}
