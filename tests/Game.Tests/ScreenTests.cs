using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void TheFailScreenFadesInItsBackdropThenShowsTheText()
	{
		FailScreen screen = new GameObject("Fail").AddComponent<FailScreen>();
		screen.gameObject.SetActive(false);
		screen.bkgd = new GameObject("Backdrop").AddComponent<Image>();
		screen.txt = new GameObject("Text", typeof(RectTransform));
		screen.txt.SetActive(false);
		screen.Open();
		Assert.True(screen.gameObject.activeSelf);
		EngineLoop.Step(100);
		Assert.InRange(screen.bkgd.color.a, 0.01f, 0.74f);
		Assert.False(screen.txt.activeSelf);
		EngineLoop.Step(30);
		Assert.Equal(new Color(0f, 0f, 0f, 0.75f), screen.bkgd.color);
		Assert.True(screen.txt.activeSelf);
		Assert.Equal(Screen.height * 0.6f, screen.txt.transform.position.y, 3);
	}

	[Fact]
	public void TheGameOverButtonPulsesBackAndForthUntilKilled()
	{
		GameOver screen = new GameObject("GameOver").AddComponent<GameOver>();
		screen.btn = new GameObject("Button");
		screen.Open();
		EngineLoop.Step(38);
		Assert.True(screen.btn.transform.localScale.x > 1.09f);
		EngineLoop.Step(37);
		Assert.True(screen.btn.transform.localScale.x < 1.01f);
		EngineLoop.Step(20);
		screen.KillPulse();
		EngineLoop.Step(20);
		Assert.Equal(Vector3.one, screen.btn.transform.localScale);
	}

	[Fact]
	public void TheTitlePulseChangesItsColourUntilKilledAndTheNeedleShowsItsAngle()
	{
		this.scene.Activate();
		TMP_Text title = this.scene.mainUI.transform.Find("Title").GetComponent<TMP_Text>();
		this.scene.mainUI.Pulse();
		Assert.True(title.gameObject.activeSelf);
		HashSet<Color> colours = new HashSet<Color>();
		for (int i = 0; i < 40; i++)
		{
			EngineLoop.Step(1);
			colours.Add(title.color);
		}
		Assert.True(colours.Count > 3);
		this.scene.mainUI.KillPulse();
		Color last = title.color;
		EngineLoop.Step(20);
		Assert.False(title.gameObject.activeSelf);
		Assert.Equal(last, title.color);
		this.scene.mainUI.DebugNeedleAngle(30f);
		Transform needle = this.scene.mainUI.transform.Find("Needle");
		Assert.True(needle.gameObject.activeSelf);
		Assert.Equal(30f, needle.localEulerAngles.z, 3);
	}

	[Fact]
	public void ADroppedNuggetWaitsFliesItsArcAndEnds()
	{
		this.scene.Activate();
		Nugget nugget = this.scene.level.CreateNugget(Vector3.zero);
		Transform parent = this.scene.mainUI.screenSpace;
		DropNugget drop = new DropNugget(nugget, parent, new Vector3(0f, 0f, 0f), new Vector3(300f, 100f, 0f), 0.1f);
		int frames = 0;
		while (drop.Update(Time.deltaTime) && frames < 200)
		{
			EngineLoop.Step(1);
			frames++;
			if (frames == 3)
			{
				Assert.True(nugget.Image == null);
			}
			if (frames == 20)
			{
				Assert.Same(parent, nugget.Image.transform.parent);
				Assert.Same(this.scene.mainUI.ItemLocList[0], nugget.Item);
			}
		}
		Assert.InRange(frames, 35, 45);
		EngineLoop.Step(1);
		Assert.True(nugget.Image == null);
		Assert.False(drop.Update(Time.deltaTime));
	}

	[Fact]
	public void ASquareWithOneEdgeReversedBuildsFourTrianglesAndItsCorners()
	{
		Slice slice = new Slice { vertices = new List<Vector3>(), uvs = new List<Vector2>(), triangles = new List<int>(), topLines = new List<Line>(), polygons = new List<Polygon>() };
		Vector3 a = new Vector3(0f, 0f, 0f), b = new Vector3(1f, 0f, 0f), c = new Vector3(1f, 0f, 1f), d = new Vector3(0f, 0f, 1f);
		slice.AddLine(a, b);
		slice.AddLine(b, c);
		slice.AddLine(d, c);
		slice.AddLine(d, a);
		List<List<Vector3>> cycles = slice.BuildTop();
		Assert.Equal(new List<Vector3> { a, b, c, d, a }, cycles[0]);
		Assert.Equal(12, slice.vertices.Count);
		Assert.Equal(12, slice.uvs.Count);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, slice.triangles.ToArray());
		Assert.Equal(new Vector3(0.5f, 0f, 0.5f), slice.vertices[0]);
		Slice joinedAtBegin = new Slice { vertices = new List<Vector3>(), uvs = new List<Vector2>(), triangles = new List<int>(), topLines = new List<Line>(), polygons = new List<Polygon>() };
		joinedAtBegin.AddLine(b, c);
		joinedAtBegin.AddLine(b, a);
		joinedAtBegin.AddLine(c, d);
		joinedAtBegin.AddLine(d, a);
		Assert.Equal(new List<Vector3> { a, b, c, d, a }, joinedAtBegin.BuildTop()[0]);
	}
}
