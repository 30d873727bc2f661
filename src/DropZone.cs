using UnityEngine;

// Token: 0x02000036 RID: 54
public class DropZone : MonoBehaviour
{
	// Token: 0x040001C4 RID: 452
	[SerializeField]
	private MonumentZone monument;

	// Token: 0x060003CB RID: 971 RVA: 0x0041467C File Offset: 0x0041467C
	private void OnTriggerEnter(Collider other)
	{
		// Non-trigger colliders whose root tag is neither untagged nor "Player" are logged as a
		// layer setup error and ignored.
		if (!other.isTrigger && !CacheScript.In(other.transform.root.tag, "Untagged") && other.transform.root.tag != "Player")
		{
			Debug.Log(other.transform.root.tag + "\nDrop Zone has wrong Layer");
			return;
		}
		// The zone's own monument turns its drop zone on.
		this.monument.ToggleDropzone(true);
	}

	// Token: 0x060003CC RID: 972 RVA: 0x00414794 File Offset: 0x00414794
	private void OnTriggerExit(Collider other)
	{
		// Uses the same filter as enter so that entering and exiting stay paired.
		if (!other.isTrigger && !CacheScript.In(other.transform.root.tag, "Untagged") && other.transform.root.tag != "Player")
		{
			Debug.Log(other.transform.root.tag + "\nDrop Zone has wrong Layer");
			return;
		}
		// Turning the zone off on exit mirrors the enter handler.
		this.monument.ToggleDropzone(false);
	}
}
