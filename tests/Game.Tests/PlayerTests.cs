using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
	private bool Playing(string state)
	{
		return this.scene.player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
	}

	[Fact]
	public void AHeldTouchRunsTheUnlockedPlayerTowardItWithTheCameraAndReleaseStopsIt()
	{
		this.scene.Activate();
		Assert.True(this.scene.Play());
		Transform player = this.scene.player.transform;
		this.scene.player.IsLocked = true;
		InputSystem.Press("Touch", new Vector2(Screen.width * 0.5f + 300f, Screen.height));
		EngineLoop.Step(5);
		Assert.Equal(Vector3.zero, player.position);
		this.scene.player.Unlock();
		EngineLoop.Step(10);
		Vector3 moved = player.position;
		Assert.True(moved.magnitude > 0.5f);
		Assert.True(Vector3.Dot(player.forward, moved.normalized) > 0.9f);
		Assert.True(this.Playing("Running"));
		Assert.Equal(moved + new Vector3(0f, 6f, -6f), this.scene.cameraFollow.transform.position);
		InputSystem.Release("Touch");
		EngineLoop.Step(2);
		Vector3 stopped = player.position;
		EngineLoop.Step(5);
		Assert.Equal(stopped, player.position);
		Assert.True(this.Playing("Idle"));
	}

	[Fact]
	public void ATouchStraightAheadRunsThePlayerAlongItsFacing()
	{
		this.scene.player.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		this.scene.Activate();
		Assert.True(this.scene.Play());
		InputSystem.Press("Touch", new Vector2(Screen.width * 0.5f, Screen.height));
		EngineLoop.Step(20);
		Assert.True(this.scene.player.transform.position.x > 1f);
		Assert.Equal(0f, this.scene.player.transform.position.z, 3);
	}

	[Fact]
	public void TheCameraFollowsAYieldedTargetAndComesBackToThePlayer()
	{
		this.scene.Activate();
		Transform other = new GameObject("Other").transform;
		other.position = new Vector3(5f, 0f, 5f);
		this.scene.player.transform.position = new Vector3(-1f, 0f, 0f);
		this.scene.player.YieldFocus(other);
		EngineLoop.Step(1);
		Assert.Equal(new Vector3(5f, 6f, -1f), this.scene.cameraFollow.transform.position);
		this.scene.player.RecoverFocus();
		EngineLoop.Step(1);
		Assert.Equal(new Vector3(-1f, 6f, -6f), this.scene.cameraFollow.transform.position);
	}

	[Fact]
	public void TheDropZoneTurnsItsMonumentsZoneOnAndOffAndIgnoresAWrongTag()
	{
		DropZone zone = this.scene.Root("DropZone").AddComponent<DropZone>();
		zone.Set("monument", this.scene.monument);
		this.scene.Activate();
		GameObject canvas = this.scene.monument.transform.Find("Canvas").gameObject;
		canvas.SetActive(false);
		Collider player = this.scene.player.GetComponent<Collider>();
		zone.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(canvas.activeSelf);
		GameObject stranger = new GameObject("Stranger");
		stranger.tag = "Enemy";
		string log = SceneTest.Output(() => zone.gameObject.SendMessage("OnTriggerExit", stranger.AddComponent<BoxCollider>()));
		Assert.Contains("Drop Zone has wrong Layer", log);
		Assert.True(canvas.activeSelf);
		zone.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(canvas.activeSelf);
	}

	[Fact]
	public void TheFingerFollowsThePointerWhileDownAndHidesWhenUp()
	{
		TouchDragger dragger = new GameObject("Dragger", typeof(RectTransform)).AddComponent<TouchDragger>();
		dragger.transform.SetParent(new GameObject("Canvas", typeof(RectTransform)).transform);
		dragger.transform.parent.position = new Vector3(50f, 50f, 0f);
		dragger.transform.localPosition = new Vector3(50f, 50f, 0f);
		dragger.dragRef = new GameObject("DragRef");
		dragger.dragRef.SetActive(false);
		dragger.pointerFinger = new GameObject("Finger", typeof(RectTransform));
		Image finger = dragger.pointerFinger.AddComponent<Image>();
		finger.enabled = false;
		PointerEventData pointer = new PointerEventData(null);
		pointer.position = new Vector2(100f, 200f);
		dragger.OnBeginDrag(pointer);
		dragger.OnPointerDown(pointer);
		EngineLoop.Step(1);
		Assert.True(finger.enabled);
		Assert.Equal(new Vector3(100f, 200f, 0f), dragger.pointerFinger.transform.position);
		dragger.OnPointerUp(pointer);
		EngineLoop.Step(1);
		Assert.False(finger.enabled);
		Assert.Equal(180f, dragger.pointerFinger.transform.localEulerAngles.z, 2);
	}
}
