/*
 * xUnit checks for the Host scene, each on a fresh Host: the menu activating children, the
 * follower copying Target, and the pool's fetch, release and attach behaviour. Every test but the
 * attach one runs Start first.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void StartActivatesDirectChildrenOnly()
	{
		Host host = new Host();
		GameObject grandchild = new GameObject("Label");
		grandchild.transform.SetParent(host.Button.transform);
		grandchild.SetActive(false);
		host.Start();
		Assert.True(host.Button.activeSelf);
		// A grandchild that stays inactive shows only direct children are switched on.
		Assert.False(grandchild.activeSelf);
	}

	[Fact]
	public void FollowerCopiesTargetAtAwakeAndUpdate()
	{
		Host host = new Host();
		Transform target = host.Target.transform;
		target.position.x = 1;
		host.Start();
		Assert.Equal(target.position, host.Follower.transform.position);
		// Default rotation is all zeros, so setting w makes the copy observable.
		target.rotation.w = 1;
		target.localScale.x = 2;
		host.Send("Update");
		Assert.Equal(target.rotation, host.Follower.transform.rotation);
		Assert.Equal(target.localScale, host.Follower.transform.localScale);
	}

	[Fact]
	public void GetObjectHandsOutNumberedActiveCopies()
	{
		Host host = new Host();
		host.Start();
		GameObject first = host.Pool.GetObject();
		Assert.False(host.Bullet.activeSelf);
		Assert.True(first.activeSelf);
		Assert.Same(host.World.transform, first.transform.parent);
		// The stub's Instantiate keeps the original name, so the number suffix comes from the
		// pool.
		Assert.Equal("Bullet 2", host.Pool.GetObject().name);
		Assert.True(host.Pool.Contains(first));
		Assert.Equal(2, host.Pool.HowManyUsedObjects());
	}

	[Fact]
	public void ReleaseObjectParksItOnceForReuse()
	{
		Host host = new Host();
		host.Start();
		GameObject first = host.Pool.GetObject();
		GameObject second = host.Pool.GetObject();
		// Moved before release so the zero check shows release resets position.
		first.transform.position.x = 1;
		host.Pool.ReleaseObject(first);
		host.Pool.ReleaseObject(first);
		host.Pool.ReleaseObject(second);
		Assert.Same(host.Pooled.transform, first.transform.parent);
		Assert.Equal(Vector3.zero, first.transform.position);
		Assert.False(first.activeSelf || host.Pool.Contains(first));
		Assert.Same(first, host.Pool.GetObject());
		Assert.Same(host.World.transform, first.transform.parent);
		// With an extra entry for first from the repeated release, a release-order pool would hand
		// out first again here.
		Assert.Same(second, host.Pool.GetObject());
	}

	[Fact]
	public void ReleaseAllHeldObjectsReleasesEveryOne()
	{
		Host host = new Host();
		host.Start();
		host.Pool.GetObject();
		host.Pool.GetObject();
		host.Pool.ReleaseAllHeldObjects();
		Assert.Equal(0, host.Pool.HowManyUsedObjects());
	}

	[Fact]
	public void AttachToParentPutsObjectUnderPoolParent()
	{
		Host host = new Host();
		host.Pool.AttachToParent(host.Bullet);
		Assert.Same(host.Pooled.transform, host.Bullet.transform.parent);
	}
}
