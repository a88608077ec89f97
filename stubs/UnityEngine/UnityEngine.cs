/*
 * Stand-in for the Unity engine: only the types that the plug-in and the game's stand-in use, each
 * as plain as lets them run.
 */
using System.IO;

namespace UnityEngine;

public class MonoBehaviour
{
}

public class AssetBundle
{
    /// <summary>Null when no file is there, as in Unity; a bundle otherwise.</summary>
    public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? new AssetBundle() : null;
}

public class Transform
{
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
}

public struct Ray
{
}

public static class Time
{
    /// <summary>Seconds between two FixedUpdate calls.</summary>
    public static float fixedDeltaTime { get; set; } = 0.02f;
}
