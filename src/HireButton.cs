/*
 * Hires a unit when a collider with a Player-tagged root enters the trigger: if that root's coins
 * cover the cost, it pays, drops its carried things and a new unit spawns at its position.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200003C RID: 60
public class HireButton : MonoBehaviour
{
	// Token: 0x040001C8 RID: 456
	[SerializeField]
	private int cost;

	// Token: 0x040001C9 RID: 457
	[SerializeField]
	private AIUnit unit;

	// Token: 0x060003D8 RID: 984 RVA: 0x004154D4 File Offset: 0x004154D4
	private void OnTriggerEnter(Collider other)
	{
		GameObject root = other.transform.root.gameObject;
		if (root.CompareTag("Player"))
		{
			CompUnit compUnit = root.GetComponent<CompUnit>();
			// Equal coins are enough: with 10 coins and a cost of 10, the hire goes through and
			// leaves 0.
			if (compUnit.Coins >= this.cost)
			{
				compUnit.Coins -= this.cost;
				for (int i = 0; i < compUnit.things.Count; i++)
				{
					UnityEngine.Object.Destroy(compUnit.things[i]);
				}
				compUnit.things.Clear();
				compUnit.UpdateAmount();
				Main.Create<CompUnit>(this.unit, root.transform.position, 0f);
				AudioManager.Play(Main.cLevel.mainUI.sfx.Recruit, 0L, 0L);
			}
			// Runs on every Player touch, paid or not, so the button works only once.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
