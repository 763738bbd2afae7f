using UnityEngine;

public static class TransformExtensions {

	public static void LookAt2D(this Transform self, Transform target, Vector2 forward)
	{
		LookAt2D(self,target.position,forward);
	}
	
	public static void LookAt2D(this Transform self, Vector3 target, Vector2 forward)
	{
		var diff = GetForwardDiffPoint(forward);
		var vec = target - self.position;
		// Angle to the target in degrees, with z ignored; a target straight up gives 90.
		var rot = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg;
		self.rotation = Quaternion.AngleAxis(rot - diff, Vector3.forward);
	}
	
	/// <summary>
	/// Forward up gives 90, which takes 90 from the angle; any other forward counts as right.
	/// </summary>
	static float GetForwardDiffPoint(Vector2 forward)
	{
		if (object.Equals(forward, Vector2.up)) return 90.0f;
		if (object.Equals(forward, Vector2.right)) return 0.0f;
		return 0.0f;
	}
}
