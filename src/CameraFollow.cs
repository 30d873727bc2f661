using System.Collections;
using UnityEngine;

// Token: 0x0200002E RID: 46
public class CameraFollow : MonoBehaviour
{
	// Token: 0x0400018D RID: 397
	[SerializeField]
	private float orbitSpeed;

	// Token: 0x0400018E RID: 398
	[SerializeField]
	private float zoomTime;

	// Token: 0x0400018F RID: 399
	[SerializeField]
	private float followStep;

	// Token: 0x04000190 RID: 400
	[SerializeField]
	private float lookStep;

	// Token: 0x04000191 RID: 401
	[SerializeField]
	private bool worldAxis;

	// Token: 0x04000192 RID: 402
	[SerializeField]
	private bool keepForwardAlignment;

	// Token: 0x04000193 RID: 403
	private bool hardFollow;

	// Token: 0x04000194 RID: 404
	private Transform pivot;

	// Token: 0x04000195 RID: 405
	internal Vector3 offset;

	// Token: 0x04000196 RID: 406
	private Vector3 originalOffset;

	// Token: 0x04000197 RID: 407
	private Vector3 aimOffset;

	// Token: 0x04000198 RID: 408
	private Transform camTrans;

	// Token: 0x04000199 RID: 409
	private GameObject obj;

	// The layer that touches hit.
	[SerializeField]
	internal int touchMask;

	// The transform the camera follows.
	internal Transform target;

	// Token: 0x0600038C RID: 908 RVA: 0x00411FBC File Offset: 0x00411FBC
	private void Awake()
	{
		// Caches this object's Transform and GameObject once so the follow and zoom methods don't
		// look them up every frame.
		this.camTrans = base.GetComponent<Transform>();
		this.obj = this.camTrans.gameObject;
		// Keeps the starting offset so a later zoom or view change has a baseline to return to.
		this.originalOffset = this.offset;
	}

	// Token: 0x0600038D RID: 909 RVA: 0x00411FEC File Offset: 0x00411FEC
	private void LateUpdate()
	{
		this.Follow();
	}

	// Token: 0x0600038E RID: 910 RVA: 0x004123E0 File Offset: 0x004123E0
	private void Update()
	{
	}

	// Token: 0x0600038F RID: 911 RVA: 0x00411FF0 File Offset: 0x00411FF0
	internal void Follow()
	{
		// Keeps the camera at the offset from its target.
		if (this.target != null)
		{
			this.camTrans.position = this.target.position + this.offset;
		}
	}

	// Token: 0x06000390 RID: 912 RVA: 0x004123E4 File Offset: 0x004123E4
	internal void Prepare(Transform target, Vector3 dist)
	{
	}

	// Token: 0x06000391 RID: 913 RVA: 0x004124D4 File Offset: 0x004124D4
	private IEnumerator Shift(Vector3 dist, float time)
	{
		// Coroutine that moves the view to dist over time; it ends at once here and yields
		// nothing.
		yield break;
	}

	// Token: 0x06000392 RID: 914 RVA: 0x004125A8 File Offset: 0x004125A8
	internal void ChangeViewPoint(Vector3 dist, float time)
	{
	}

	// Token: 0x06000393 RID: 915 RVA: 0x004125DC File Offset: 0x004125DC
	internal void Orbit(float time)
	{
	}

	// Token: 0x06000394 RID: 916 RVA: 0x00412600 File Offset: 0x00412600
	private IEnumerator OrbitCamera(float time)
	{
		// Coroutine that orbits the camera for the given time; it ends at once here and yields
		// nothing.
		yield break;
	}

	// Token: 0x06000395 RID: 917 RVA: 0x004126B4 File Offset: 0x004126B4
	internal void Zoom(float dist)
	{
	}

	// Token: 0x06000396 RID: 918 RVA: 0x00412948 File Offset: 0x00412948
	internal void ZoomOut()
	{
	}

	// Token: 0x06000397 RID: 919 RVA: 0x00412AE0 File Offset: 0x00412AE0
	internal void SetPivot(Transform tr)
	{
	}
}
