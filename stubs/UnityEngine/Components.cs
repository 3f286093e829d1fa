// Stand-in for the Unity engine (not Unity itself): the built-in components and services the scripts
// use. Nothing is rendered, simulated or played: each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class GUIText : Behaviour { public string text = ""; }
    public class TextMesh : Component { public string text = ""; }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
        public Rect pixelInset;
        /// <summary>Whether a screen point (origin bottom left) falls on the texture's pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class Animation : Behaviour
    {
        public string playing;
        public bool isPlaying;
        public void Play(string animation) { playing = animation; isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public AudioClip lastOneShot;
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 centerOfMass;
    }

    public class Collider : Component { }

    public class Collision { public Collider collider; }

    public class WheelCollider : Collider
    {
        public float rpm, motorTorque, brakeTorque, steerAngle;
    }

    public class ConfigurableJoint : Component { public Rigidbody connectedBody; }

    public class GUIStyle { public int fontSize; }
    public class GUISkin { public GUIStyle button = new GUIStyle(); }

    public static class GUI
    {
        public static Color color = Color.white, backgroundColor = Color.white;
        public static GUISkin skin = new GUISkin();
        /// <summary>What OnGUI drew in the last frame, for the host to show.</summary>
        public static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button \"" + text + "\" " + position);
            Vector3 mouse = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
            return Input.GetMouseButtonDown(0) && position.Contains(mouse);
        }

        public static bool Button(Rect position, Texture image) => Button(position, image?.name);
        public static void Box(Rect position, string text) { drawn.Add("Box \"" + text + "\" " + position); }
    }

    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        public static string GetString(string key) => values.TryGetValue(key, out object v) ? v as string ?? "" : "";
        public static void SetString(string key, string value) { values[key] = value; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder texture under the asked name: the game's art is not here.</summary>
        public static Object Load(string path) => new Texture2D { name = path };
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Fetches over HTTP for real (the http_proxy setting applies), at once rather than in the background;
    /// a coroutine that yields it goes on in the next frame.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public readonly string url, text = "", error;
        readonly byte[] bytes;

        public WWW(string url)
        {
            this.url = url;
            try
            {
                bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
                text = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (Exception e) { error = e.Message; }
        }

        public Texture2D texture => new Texture2D { name = url + (bytes == null ? " (failed)" : " (" + bytes.Length + " bytes)") };
    }
}
