// Stand-in for the Unity engine, with only the members this project calls: GUI draws nothing but
// prints each control.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;

        public static void Destroy(Object obj)
        {
            // Destroy only sets a flag here, which stops later SendMessage calls on that
            // GameObject; Unity destroys the object once the current frame ends.
            obj.m_destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        List<Component> m_components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            m_components.Add(component);
            return component;
        }

        /// <summary>
        /// A message that no component handles is silently ignored here, whereas Unity's default
        /// options log an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in m_components)
            {
                for (Type t = component.GetType(); t != null && !m_destroyed; t = t.BaseType)
                {
                    MethodInfo method = t.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic
                                                    | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (method != null)
                    {
                        method.Invoke(component, null);
                        break;
                    }
                }
            }
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMax { get { return x + width; } }
        public float yMax { get { return y + height; } }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Color
    {
        public float r, g, b;

        public static readonly Color white = new Color { r = 1, g = 1, b = 1 }, red = new Color { r = 1 };
    }

    public enum KeyCode { None }

    public enum TextAlignment { Left, Center }

    public enum EventType { Repaint, MouseUp }

    public class Event
    {
        public static Event current;

        public EventType type;
        public Vector2 mousePosition;
    }

    public static class GUI
    {
        public static bool enabled = true;
        public static Color contentColor = Color.white;
        static List<Rect> m_groups = new List<Rect>();

        public static void BeginGroup(Rect position)
        {
            m_groups.Add(position);
        }

        public static void EndGroup()
        {
            m_groups.RemoveAt(m_groups.Count - 1);
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text);
        }

        public static void Label(Rect position, string text)
        {
            Draw("Label", position, text);
        }

        public static string TextArea(Rect position, string text)
        {
            // TextArea returns the text unchanged here, while Unity returns the text as the user
            // edited it.
            Draw("TextArea", position, text);
            return text;
        }

        public static bool Button(Rect position, string text)
        {
            Rect r = Draw("Button", position, text);
            Vector2 mouse = Event.current.mousePosition;
            return enabled && Event.current.type == EventType.MouseUp
                   && mouse.x >= r.x && mouse.x < r.xMax && mouse.y >= r.y && mouse.y < r.yMax;
        }

        static Rect Draw(string kind, Rect r, string text)
        {
            foreach (Rect group in m_groups)
            {
                r.x += group.x;
                r.y += group.y;
            }
            Console.WriteLine("{0} ({1}, {2}, {3}, {4}) \"{5}\"{6}{7}", kind, r.x, r.y, r.width, r.height, text,
                              enabled ? "" : " disabled", contentColor.Equals(Color.red) ? " red" : "");
            return r;
        }
    }
}
