using System;
using UnityEngine.InputSystem;

/// <summary>
/// The game's input actions, as Unity's input system generates them: the Player map with Touch.
/// </summary>
public class InputController
{
	public InputController()
	{
		this.Player = new InputController.PlayerActions(new InputAction("Touch", InputActionType.PassThrough, "<Pointer>/position"));
	}

	public void Enable()
	{
		this.Player.Touch.Enable();
	}

	public void Disable()
	{
		this.Player.Touch.Disable();
	}

	public InputController.PlayerActions Player { get; }

	internal static event Action track;

	public struct PlayerActions
	{
		public PlayerActions(InputAction touch)
		{
			this.Touch = touch;
		}

		public InputAction Touch { get; }
	}
}
