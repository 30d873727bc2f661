/*
 * Stores the dimensions of a mineshaft pit and its ladder as an editable asset; MapTile holds one
 * as its pit profile. The methods pair creation of PitMeshData or LadderMeshData with mesh
 * builders, and the depth setters take those data objects together with a layer count.
 */
using UnityEngine;

/// <summary>
/// Adds a Dig/Mineshaft entry to the editor's Create menu, so new assets start with the file name
/// MineshaftSO.
/// </summary>
[CreateAssetMenu(fileName = "MineshaftSO", menuName = "Dig/Mineshaft")]
public class MineshaftSO : ScriptableObject {
	[SerializeField] private float pitSize;
	[SerializeField] private float cornerRadius;
	[SerializeField] private int   cornerSteps;
	[SerializeField] private float frontBorder;
	[SerializeField] private float backBorder;
	[SerializeField] private float leftBorder;
	[SerializeField] private float rightBorder;
	[SerializeField] private float layerThickness;
	[SerializeField] private int   layers;
	[SerializeField] private float ladderWidth;
	[SerializeField] private float ladderRailing;
	[SerializeField] private float ladderStep;
	[SerializeField] private float ladderTop;

	internal PitMeshData CreateMainPit() {
		return null;
	}

	internal PitMeshData CreateBackWall() {
		return null;
	}

	internal LadderMeshData CreateLadder() {
		return null;
	}

	internal Mesh MainPitMesh(PitMeshData pit) {
		return null;
	}

	internal Mesh BackWallMesh(PitMeshData wall) {
		return null;
	}

	internal Mesh LadderMesh(LadderMeshData ladder) {
		return null;
	}

	internal Mesh SetPitDepth(PitMeshData pit, int xlayers) {
		return null;
	}

	internal Mesh SetWallDepth(PitMeshData wall, int xlayers) {
		return null;
	}

	internal Mesh SetWallTop(PitMeshData wall, int xlayers) {
		return null;
	}

	internal bool SetLadderDepth(LadderMeshData ladder, int xlayers) {
		return false;
	}
}
