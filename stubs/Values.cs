// Stand-in for the Unity engine (UnityEngine): the value types and static helpers the game's
// scripts use (Vector3, Vector2, Quaternion, Rect, Mathf, Random, Time, Input, Touch). Not Unity's
// code: written from the scripts' calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        /// <summary>Moves current toward target by at most maxDistanceDelta.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        /// <summary>Makes it length 1; a zero vector stays zero.</summary>
        public void Normalize()
        {
            float length = (float)Math.Sqrt(x * x + y * y);
            if (length > 1e-5f) { x /= length; y /= length; }
            else x = y = 0;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

        public override string ToString() => $"[{x:0} {y:0} {width:0}x{height:0}]";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : min + generator.Next(max - min);

        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The frame's step, times timeScale.</summary>
        public static float deltaTime => Engine.step * timeScale;

        /// <summary>Scaled time since the engine started; WaitForSeconds counts it.</summary>
        public static double time;
    }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>Input that the host sets for a frame; presses, releases and touches last one frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static bool mousePressed, mouseReleased;
        public static readonly HashSet<string> keys = new HashSet<string>();
        public static readonly List<Touch> touches = new List<Touch>();

        public static bool GetMouseButtonDown(int button) => button == 0 && mousePressed;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseReleased;
        public static bool GetKey(string name) => keys.Contains(name);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        internal static void Clear()
        {
            mousePressed = mouseReleased = false;
            touches.Clear();
        }
    }
}
