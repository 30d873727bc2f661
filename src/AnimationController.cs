using UnityEngine;

/// <summary>
/// Drives a unit's Animator: the clip it plays and the speeds it blends by.
/// </summary>
internal class AnimationController
{
	internal AnimationController(Animator animator)
	{
		this.animator = animator;
	}

	internal void Play(AnimationController.Animations animation)
	{
		if (this.animator != null)
		{
			this.animator.Play(animation.ToString());
		}
	}

	internal float VelocityX
	{
		set
		{
			if (this.animator != null)
			{
				this.animator.SetFloat("VelocityX", value);
			}
		}
	}

	internal float VelocityZ
	{
		set
		{
			if (this.animator != null)
			{
				this.animator.SetFloat("VelocityZ", value);
			}
		}
	}

	private Animator animator;

	internal enum Animations
	{
		Idle,
		Running
	}
}
