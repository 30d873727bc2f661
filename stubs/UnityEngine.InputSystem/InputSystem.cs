// Stand-in for Unity's Input System package (com.unity.inputsystem, not here): InputAction with its callbacks; the host presses actions by name.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public enum InputActionType { Value, Button, PassThrough }

    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    /// <summary>A named action; its callbacks run when the host presses or releases it (see InputSystem).</summary>
    public class InputAction
    {
        public InputAction(string name = null, InputActionType type = default, string binding = null,
            string interactions = null, string processors = null, string expectedControlType = null)
        {
            this.name = name;
            this.type = type;
            this.expectedControlType = expectedControlType;
        }

        public string name { get; }
        public InputActionType type { get; }
        public string expectedControlType { get; }
        public bool enabled { get; private set; }
        public InputActionPhase phase { get; private set; } = InputActionPhase.Disabled;

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        private object value;

        public void Enable()
        {
            if (enabled) return;
            enabled = true;
            phase = InputActionPhase.Waiting;
            InputSystem.Live().Add(this);
        }

        public void Disable()
        {
            if (!enabled) return;
            enabled = false;
            phase = InputActionPhase.Disabled;
            value = null;
            InputSystem.enabledActions.Remove(this);
        }

        public TValue ReadValue<TValue>() where TValue : struct => value is TValue v ? v : default;

        internal void Fire(InputActionPhase newPhase, object newValue)
        {
            phase = newPhase;
            value = newValue;
            var ctx = new CallbackContext(this, newPhase, newValue);
            switch (newPhase)
            {
                case InputActionPhase.Started: started?.Invoke(ctx); break;
                case InputActionPhase.Performed: performed?.Invoke(ctx); break;
                case InputActionPhase.Canceled: canceled?.Invoke(ctx); phase = InputActionPhase.Waiting; value = null; break;
            }
        }

        /// <summary>What a callback receives: the action, the phase and the value at that moment.</summary>
        public struct CallbackContext
        {
            private readonly object value;

            internal CallbackContext(InputAction action, InputActionPhase phase, object value)
            {
                this.action = action;
                this.phase = phase;
                this.value = value;
            }

            public InputAction action { get; }
            public InputActionPhase phase { get; }
            public bool started => phase == InputActionPhase.Started;
            public bool performed => phase == InputActionPhase.Performed;
            public bool canceled => phase == InputActionPhase.Canceled;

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
                DisableAll();
                sceneMarker = new GameObject("~InputSystem");
            }
            return enabledActions;
        }

        /// <summary>Fires started, then performed, with the value on every enabled action of that name.</summary>
        public static void Press(string actionName, object value)
        {
            foreach (var action in Named(actionName))
            {
                action.Fire(InputActionPhase.Started, value);
                action.Fire(InputActionPhase.Performed, value);
            }
        }

        /// <summary>Fires canceled on every enabled action of that name.</summary>
        public static void Release(string actionName)
        {
            foreach (var action in Named(actionName)) action.Fire(InputActionPhase.Canceled, null);
        }

        /// <summary>Disables every enabled action, e.g. between tests.</summary>
        public static void DisableAll()
        {
            foreach (var action in enabledActions.ToArray()) action.Disable();
        }

        private static InputAction[] Named(string actionName) =>
            Live().FindAll(a => a.name == actionName).ToArray();
    }
}
