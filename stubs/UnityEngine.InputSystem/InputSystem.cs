// Stand-in for Unity's Input System package (com.unity.inputsystem, not here): InputAction with its callbacks; the host presses actions by name.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public enum InputActionType { PassThrough }

    /// <summary>A named action; its callbacks run when the host presses or releases it (see InputSystem).</summary>
    public class InputAction
    {
        public InputAction(string name = null, InputActionType type = default, string binding = null,
            string interactions = null, string processors = null, string expectedControlType = null)
        {
            this.name = name;
        }

        public string name { get; }

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> canceled;

        internal bool m_enabled;

        public void Enable()
        {
            if (m_enabled) return;
            m_enabled = true;
            InputSystem.Live().Add(this);
        }

        public void Disable()
        {
            if (!m_enabled) return;
            m_enabled = false;
            InputSystem.Live().Remove(this);
        }

        /// <summary>A press calls started with the value; a release calls canceled with no value.</summary>
        internal void Fire(bool press, object value)
        {
            if (press) started?.Invoke(new CallbackContext(value));
            else canceled?.Invoke(new CallbackContext(null));
        }

        /// <summary>What a callback receives: the value at that moment.</summary>
        public struct CallbackContext
        {
            private readonly object value;

            internal CallbackContext(object value) { this.value = value; }

            /// <summary>The pressed value, or default when none or of another type.</summary>
            public TValue ReadValue<TValue>() where TValue : struct => value is TValue v ? v : default;
        }
    }

    /// <summary>
    /// Host side. Press and Release are this stand-in's own additions (the real package reads
    /// devices): they stand for a device acting on every enabled action of that name.
    /// </summary>
    public static class InputSystem
    {
        internal static readonly List<InputAction> enabledActions = new List<InputAction>();
        private static GameObject sceneMarker;

        /// <summary>
        /// The enabled actions of the current scene. A hidden marker object lives as long as the scene:
        /// when EngineLoop.Reset destroyed it, the actions enabled before are dropped (disabled).
        /// </summary>
        internal static List<InputAction> Live()
        {
            if (sceneMarker == null)
            {
                foreach (var action in enabledActions) action.m_enabled = false;
                enabledActions.Clear();
                sceneMarker = new GameObject("~InputSystem");
            }
            return enabledActions;
        }

        /// <summary>Fires started with the value on every enabled action of that name.</summary>
        public static void Press(string actionName, object value)
        {
            foreach (var action in Named(actionName)) action.Fire(true, value);
        }

        /// <summary>Fires canceled on every enabled action of that name.</summary>
        public static void Release(string actionName)
        {
            foreach (var action in Named(actionName)) action.Fire(false, null);
        }

        private static InputAction[] Named(string actionName) =>
            Live().FindAll(a => a.name == actionName).ToArray();
    }
}
