// A plain stand-in for the parts of Unity's engine and editor that the scripts call; it draws nothing.
namespace UnityEngine {
    using System;

    public class Object
    {
        /// <summary>
        /// Checks only for a null reference; Unity's operator also gives false for an object that
        /// has been destroyed.
        /// </summary>
        public static implicit operator bool(Object obj) => obj != null;
    }

    public class MonoBehaviour : Object
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
        public int order;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
    }

    public struct Color
    {
        public Color(float r, float g, float b)
        {
        }
    }

    public class GUIStyle
    {
        public bool richText;
    }

    public class GUIContent
    {
        public string text;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEditor {
    using System.Collections.Generic;
    using UnityEngine;

    public static class EditorGUILayout
    {
        public static Rect GetControlRect(bool hasLabel, float height) => new Rect(0f, 0f, 300f, height);
    }

    public static class EditorGUI
    {
        // The labels drawn and InfoBox messages shown in the current frame, in order.
        public static readonly List<string> Shown = new List<string>();

        public static void DrawRect(Rect rect, Color color)
        {
        }

        public static void LabelField(Rect rect, string label, GUIStyle style) => Shown.Add(label);
    }
}
