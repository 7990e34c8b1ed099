// Stand-in for the Unity engine: what src/ and Program.cs use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject { get; set; }
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Animation : Component
{
    public bool isPlaying;

    public void Play()
    {
        // The play never finishes here, so isPlaying stays true, unlike Unity, where it clears
        // when the clip ends.
        isPlaying = true;
        Console.WriteLine(gameObject.name + " animation plays");
    }
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    private List<Component> components = new();

    public GameObject(string name) => this.name = name;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName) => components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// A frame lasts a fixed sixtieth of a second times timeScale here, unlike Unity, which
    /// measures each frame's real time.
    /// </summary>
    public static float deltaTime => timeScale / 60;
}

public static class PlayerPrefs
{
    private static Dictionary<string, int> ints = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => ints[key] = value;
}
