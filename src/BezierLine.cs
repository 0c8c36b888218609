using UnityEngine;

/// <summary>The route over the map, one point a theme: segment i runs from point i to point i + 1.</summary>
public class BezierLine : MonoBehaviour
{
	public Vector3[] points;
}
