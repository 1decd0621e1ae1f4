// Stand-in for Unity's frame loop, clock, keyboard and screen: ten frames a second of game time,
// each sending Update and then one OnGUI Repaint pass (after an input pass when the host clicked,
// typed or turned the mouse wheel) to the enabled behaviours.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal const float FrameSeconds = 0.1f;

        private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

        // Runs one frame: the clock moves on, Update and OnGUI go out, this frame's keys are
        // released.
        public static void RunFrame()
        {
            Time.frameCount++;
            Time.time = Time.frameCount * FrameSeconds;
            Time.unscaledTime = Time.time;
            foreach (MonoBehaviour mb in Running()) Send(mb, "Update");
            // A click, typing or a turn of the wheel is an event of its own, handled in a pass before
            // the Repaint, so the Repaint already shows what it changed.
            if (GUI.PendingInput is EventType input) GuiPass(input);
            GuiPass(EventType.Repaint);
            Input.EndFrame();
        }

        private static void GuiPass(EventType type)
        {
            GUI.BeginPass(type);
            try
            {
                foreach (MonoBehaviour mb in Running()) Send(mb, "OnGUI");
            }
            finally { GUI.EndPass(); }
        }

        private static List<MonoBehaviour> Running()
        {
            var running = new List<MonoBehaviour>();
            foreach (Object o in Object.s_live)
                if (o is MonoBehaviour mb && mb.m_awake && mb.enabled && mb.gameObject.activeInHierarchy) running.Add(mb);
            return running;
        }

        internal static void Wake(MonoBehaviour mb)
        {
            mb.m_awake = true;
            Send(mb, "Awake");
        }

        // Calls the behaviour's own method of that name, public or not; an exception is printed
        // and the loop goes on, as the engine does.
        internal static void Send(MonoBehaviour mb, string message)
        {
            if (mb == null) return;
            Type type = mb.GetType();
            if (!Messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                Messages[(type, message)] = method;
            }
            if (method == null) return;
            try { method.Invoke(mb, null); }
            catch (TargetInvocationException e) { System.Console.WriteLine($"Exception in {type.Name}.{message}: {e.InnerException}"); }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Escape
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => Down.Contains(key);

        // The host's key press: down for the next frame only.
        public static void PressKey(KeyCode key) => Down.Add(key);

        internal static void EndFrame() => Down.Clear();
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }
}
