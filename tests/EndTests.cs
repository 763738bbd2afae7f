using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests : Play
{
	[Fact]
	public void LookAt2DWithForwardUpPointsUpAtTheTarget()
	{
		Launch();
		var self = new GameObject("self").transform;
		var target = new GameObject("target").transform;
		target.position = new Vector3(0, 3, 0);
		self.LookAt2D(target, Vector2.up);
		Assert.Equal(0f, self.rotation.eulerAngles.z, 3);
		target.position = new Vector3(2, 0, 0);
		self.LookAt2D(target, Vector2.up);
		Assert.Equal(270f, self.rotation.eulerAngles.z, 3);
	}
}
