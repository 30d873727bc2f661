/*
 * Exposes open, close and pulse entry points with empty bodies, plus a button.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	public void Open()
	{
	}

	public void Close()
	{
	}

	public void Pulse()
	{
	}

	public void KillPulse()
	{
	}

	public GameObject btn;
}
