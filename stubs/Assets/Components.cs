// Stand-in for bought asset components the scripts reference (store review prompt, camera shake): declarations only.
using UnityEngine;

/// <summary>The store review prompt; nothing of it is called.</summary>
public class GoogReview : MonoBehaviour { }

/// <summary>A simple camera shake; nothing of it is called.</summary>
public class CamShakeSimple : MonoBehaviour { }
