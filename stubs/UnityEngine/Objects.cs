// Stands in for the Unity engine's object model (UnityEngine.dll), which this machine lacks: only
// the members the game's scripts call. Engine.cs runs them frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. As in the engine, an object tests true when it exists.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    /// <summary>
    /// A part of a GameObject; it reaches its siblings through the GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        internal bool awoken;
    }

    /// <summary>
    /// A component that can be switched on and off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        internal bool started;
    }

    /// <summary>
    /// Base of the game's scripts: the engine calls their Awake, Start, Update and OnGUI by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Queues a call of the named method of this script, time seconds from now.
        /// </summary>
        public void Invoke(string methodName, float time) => Engine.Queue(this, methodName, time);

        /// <summary>
        /// Drops the calls of the named method that this script has queued.
        /// </summary>
        public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);

        public static void print(object message) => Engine.Log.Add("print " + message);
    }

    /// <summary>
    /// A thing in the scene: a name, an active state and its components. A new one joins the scene.
    /// </summary>
    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Switches the object on or off; switching it on wakes the components added while it was off.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (Component component in components.ToList())
                {
                    Engine.Awake(component);
                }
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Adds a component of the type; on an active object its Awake runs at once.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            if (activeSelf)
            {
                Engine.Awake(component);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
    }

    /// <summary>
    /// Where an object stands.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    /// <summary>
    /// Draws an object with its material; there is no renderer here, so it only holds the material.
    /// </summary>
    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    /// <summary>
    /// A surface's texture placement and tint.
    /// </summary>
    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// Plays clips by name; it knows the one playing.
    /// </summary>
    public class Animation : Behaviour
    {
        /// <summary>
        /// The name of the clip playing, or null.
        /// </summary>
        public string playing { get; private set; }

        public bool Play(string animation, PlayMode mode)
        {
            playing = animation;
            return true;
        }

        public void Stop(string name)
        {
            if (playing == name)
            {
                playing = null;
            }
        }
    }

    public enum PlayMode
    {
        StopAll = 4
    }

    public class AnimationClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioSource : Behaviour
    {
    }

    /// <summary>
    /// The ear of the scene; volume 0 silences every sound.
    /// </summary>
    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
