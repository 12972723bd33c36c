// A stand-in for the Unity engine: saved data, input, camera, physics, levels, store pages and sound,
// each in its plainest form. No store app or speakers here: a store page or a sound is printed.
using System;
using System.Collections.Generic;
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
    }

    public struct Quaternion
    {
    }

    // Every value is kept as text, so a number saved with SetInt reads back with GetString too.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value.ToString();
        }

        public static string GetString(string key)
        {
            string value;
            return saved.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    // Set by the host for the frame of a click.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static int buttonDown = -1;

        public static bool GetMouseButtonDown(int button)
        {
            return button == buttonDown;
        }
    }

    // Orthographic, looking along +z from behind every object, one world unit to a screen pixel.
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = new Vector3(position.x, position.y, float.NegativeInfinity) };
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    // Every active object stands for a unit cube around its position.
    public static class Physics
    {
        /// <summary>
        /// Unlike Unity, where only colliders are hit, any active object counts here, even one with
        /// no collider.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            var nearest = Object.FindObjectsOfType<GameObject>()
                .Where(o => Math.Abs(o.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(o.transform.position.y - ray.origin.y) <= 0.5f)
                .OrderBy(o => o.transform.position.z).FirstOrDefault();
            hit = new RaycastHit { transform = nearest?.transform };
            return nearest != null;
        }
    }

    // LoadLevel unloads the scene; the host builds the level named in loadedLevelName.
    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        /// <summary>
        /// Unity finishes a load after the current frame; here the scene clears at once.
        /// </summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            loadedLevelName = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot " + clip.name);
        }
    }
}
