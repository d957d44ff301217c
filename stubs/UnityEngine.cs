// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// game's scripts call, written from those calls. The arithmetic is real; the host program plays the
// engine's part (creates objects, sets Time, sends Start and Update).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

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

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }

        // Linear interpolation from a to b, t clamped to 0..1.
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Mathf.Clamp(t, 0.0f, 1.0f);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        // Rotation from Euler angles in degrees: about z first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360.0;
            double cx = Math.Cos(x * h), sx = Math.Sin(x * h);
            double cy = Math.Cos(y * h), sy = Math.Sin(y * h);
            double cz = Math.Cos(z * h), sz = Math.Sin(z * h);
            Quaternion q;
            q.x = (float)(cy * sx * cz + sy * cx * sz);
            q.y = (float)(sy * cx * cz - cy * sx * sz);
            q.z = (float)(cy * cx * sz - sy * sx * cz);
            q.w = (float)(cy * cx * cz + sy * sx * sz);
            return q;
        }

        // The Euler angles in degrees that Euler turns into this rotation.
        public Vector3 eulerAngles
        {
            get
            {
                double d = 180.0 / Math.PI;
                double ex = Math.Asin(Math.Clamp(2.0 * (w * x - y * z), -1.0, 1.0));
                double ey = Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
                double ez = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
                return new Vector3((float)(ex * d), (float)(ey * d), (float)(ez * d));
            }
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        // t wrapped into 0..length.
        public static float Repeat(float t, float length)
        {
            return Clamp(t - (float)Math.Floor(t / length) * length, 0.0f, length);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }
    }

    // The clock: the host sets it each frame.
    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }    // as in the editor

        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        // The platform of the machine that runs this; settable so that a test can stand for a device.
        public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
    }

    public class TextAsset
    {
        public string text { get; private set; }

        internal TextAsset(string text)
        {
            this.text = text;
        }
    }

    public static class Resources
    {
        // Loads an asset from the Resources folder beside the running program; the path names the
        // file without its extension ("Languages/fr.po" is Resources/Languages/fr.po.txt). Null when no file fits.
        public static object Load(string path, Type type)
        {
            string wanted = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(wanted);
            if (type != typeof(TextAsset) || !Directory.Exists(folder))
                return null;

            foreach (string file in Directory.GetFiles(folder))
            {
                if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(wanted))
                    return new TextAsset(File.ReadAllText(file));
            }
            return null;
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        List<Component> m_components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        // Creates the component, ties it to this object, then calls its Awake and OnEnable.
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            m_components.Add(component);
            Call(component, "Awake");
            Call(component, "OnEnable");
            return component;
        }

        // Calls the method of that name, without arguments, on each component that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component component in m_components.ToArray())
                Call(component, methodName);
        }

        static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(component, null);
        }
    }
}
