using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace FlashAirTool.Tests
{
    /// <summary>
    /// Test helpers: the air that the WLAN stand-in reads, a thread for the UI, and the private
    /// members that the tests reach through reflection.
    /// </summary>
    static class TestHelpers
    {
        /// <summary>
        /// Air lines: a card with a key and an open card.
        /// </summary>
        public const string KEYED_CARD = "flashair_keyed 87 card-key";
        public const string OPEN_CARD = "FlashAir-open 64 -";

        /// <summary>
        /// Points the WLAN stand-in at a new air file holding these lines; disposing restores it.
        /// </summary>
        public static IDisposable useAir(params string[] lines)
        {
            return new Air(lines);
        }

        public static void writeAir(IDisposable air, params string[] lines)
        {
            File.WriteAllLines(((Air)air).m_path, lines);
        }

        /// <summary>
        /// Runs the action on a new STA thread and waits for it, passing on what it throws.
        /// </summary>
        public static void runOnSta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new TargetInvocationException(error);
            }
        }

        public static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object call(Type type, object target, string name, params object[] args)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            return type.GetMethod(name, flags).Invoke(target, args);
        }

        /// <summary>
        /// Reads a file that another writer may still hold open.
        /// </summary>
        public static string readShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        class Air : IDisposable
        {
            public readonly string m_path = Path.GetTempFileName();
            readonly string m_previous = Environment.GetEnvironmentVariable("WLANAPI_AIR");

            public Air(string[] lines)
            {
                File.WriteAllLines(m_path, lines);
                Environment.SetEnvironmentVariable("WLANAPI_AIR", m_path);
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("WLANAPI_AIR", m_previous);
                File.Delete(m_path);
            }
        }
    }
}
