/*
 * Builds one Host scene, runs Awake and Start on it, then prints what the menu, the follower and
 * the pool do, ending with a double release, a release of all and the prefab put under the pool's
 * parent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

Host host = new Host();
host.Start();
Console.WriteLine("Button active: " + host.Button.activeSelf);
host.Target.transform.position.y = 2;
host.Send("Update");
Console.WriteLine("Follower at y " + host.Follower.transform.position.y);
BigosPool pool = host.Pool;
GameObject first = pool.GetObject();
// Interpolation is evaluated left to right, so the count is read after both fetches.
Console.WriteLine($"Got {first.name}, {pool.GetObject().name}; in use: {pool.HowManyUsedObjects()}");
pool.ReleaseObject(first);
pool.ReleaseObject(first);
Console.WriteLine($"Released {first.name} twice; in use: {pool.HowManyUsedObjects()}");
Console.WriteLine($"Got {pool.GetObject().name}; in use: {pool.HowManyUsedObjects()}");
pool.ReleaseAllHeldObjects();
Console.WriteLine("Released all; in use: " + pool.HowManyUsedObjects());
pool.AttachToParent(host.Bullet);
Console.WriteLine("Bullet attached under " + host.Bullet.transform.parent.gameObject.name);

// Does the engine's part for one small scene.
public class Host
{
	public readonly GameObject Button = new GameObject("Button"), Follower = new GameObject("Follower"), Target = new GameObject("Target"), Bullet = new GameObject("Bullet"), Pooled = new GameObject("Pooled"), World = new GameObject("World");
	public readonly BigosPool Pool = new GameObject("Pool").AddComponent<BigosPool>();
	readonly GameObject[] objects;

	public Host()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<ActivateChildrenAtStart>();
		Button.transform.SetParent(menu.transform);
		// Starting inactive lets the first print show whether the menu's Start turned it on.
		Button.SetActive(false);
		Fill(Follower.AddComponent<AttachTransform>(), "target", Target);
		Fill(Pool, "prefab", Bullet);
		Fill(Pool, "poolParent", Pooled);
		Fill(Pool, "gameParent", World.transform);
		foreach (string list in new[] { "releasedObjectList", "usedObjectList", "allObjects" })
			Fill(Pool, list, new List<GameObject>());
		// Only these three get Awake, Start and Update; Target, Bullet and the parents receive no
		// messages.
		objects = new[] { menu, Follower, Pool.gameObject };
	}

	/// <summary>
	/// Sets a private instance field by name; a misspelled name makes GetField return null and the
	/// call throw.
	/// </summary>
	static void Fill(object component, string field, object value) => component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

	public void Send(string message)
	{
		foreach (GameObject gameObject in objects)
			gameObject.SendMessage(message);
	}

	public void Start()
	{
		// All Awake calls finish before any Start runs.
		Send("Awake");
		Send("Start");
	}
}
