/*
 * Tests whether two 2D points differ by less than offset on both x and y, a square rather than a
 * circular check.
 */
using UnityEngine;

public class DistanceManager : MonoBehaviour {

	public static bool IsReach (Vector2 v1, Vector2 v2, float offset) {
		Vector2 temp = v1 - v2;

		if (Mathf.Abs (temp.x) < offset && Mathf.Abs (temp.y) < offset)
			return true;

		return false;

	}
}
