using System.Collections.Generic;
using UnityEngine;

/// <summary>No renderer here: it keeps which segments are drawn.</summary>
public class UIBezierLineSprite : MonoBehaviour
{
	public List<int> filled = new List<int>();

	public void FillSegment(BezierLine line, int segment) { filled.Add(segment); }
}
