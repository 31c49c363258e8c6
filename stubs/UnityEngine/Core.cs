// Stands in for the Unity engine: values, input, time, logging and saved preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public enum KeyCode { None, Return, Escape, L, N, U, X }

    public static class Input
    {
        internal static KeyCode key;

        public static bool GetKeyDown(KeyCode k) => k == key;

        /// <summary>
        /// Both methods are true only in the frame that was given the key, unlike Unity, where
        /// GetKey stays true for every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode k) => k == key;
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.Quit = true;
        }
    }

    public sealed class SerializeField : Attribute
    {
    }

    // Kept in PlayerPrefs.txt in the working folder, one KEY=VALUE a line.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static readonly Dictionary<string, int> values = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>
        /// Values live only in memory until Save writes the file, unlike Unity, which also writes
        /// PlayerPrefs when the application quits.
        /// </summary>
        public static void SetInt(string key, int value) => values[key] = value;

        public static void Save() => File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
    }
}
