using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh run of the game through the example: every static back to its start, the console
/// captured, the first scene loaded. Commands are the example's own.
/// </summary>
public class Play : IDisposable
{
	readonly StringWriter console = new StringWriter();
	readonly TextWriter before = Console.Out;

	public Play()
	{
		foreach (var type in new[] { typeof(Menu), typeof(GameObject), typeof(Scenes) }.SelectMany(t => t.Assembly.GetTypes()))
		{
			if (type.IsGenericTypeDefinition || type.FullName.Contains("<")) continue;
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (type.TypeInitializer == null) continue;
			var rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
			var il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
		Console.SetOut(console);
		Program.Boot();
	}

	/// A fault in a script is reported on the console, as Unity does, and fails the test.
	public void Dispose()
	{
		Console.SetOut(before);
		Xunit.Assert.DoesNotContain("exception in", Log);
	}

	public string Log { get { return console.ToString(); } }

	public void Do(params string[] lines) { foreach (var line in lines) Program.Command(line); }

	public GameObject Find(string name) { return Program.Find(name); }

	public float Y(string name) { return Find(name).transform.position.y; }

	public float Alpha(string name) { return Find(name).guiTexture.color.a; }

	public Vector3 Train { get { return GameObject.FindWithTag("Playerbody").transform.position; } }

	/// From the start to the menu, its buttons in place.
	public Play ToMenu() { Do("wait 7"); return this; }

	/// From the menu: Play, the level's button, Select, and the camera's intro.
	public Play ToLevel(int level)
	{
		Do("click Play", "wait 2.5", "click Level" + level, "wait 2.5", "click Select", "wait 1.5", "wait 3");
		return this;
	}

	/// Runs frames until the condition holds, for 30 seconds at most.
	public void Run(Func<bool> until)
	{
		for (int i = 0; i < 900 && !until(); i++) Engine.Frame();
	}

	/// Holds Accel until the condition holds, as a player watching the train would, then lets go.
	public void Hold(Func<bool> until)
	{
		var accel = Find("Accel").guiTexture.GetScreenRect();
		Engine.Mouse(new Vector2(accel.x + accel.width / 2, accel.y + accel.height / 2), true);
		Run(until);
		Engine.Mouse(Input.mousePosition, false);
	}

	/// Holds Accel until the train would stop with its nose at z, and lets it come to a stop.
	public void Drive(float z)
	{
		Hold(() => Train.z + 2 + Move.Speed * Move.Speed / 50 + Move.Speed / 60 >= z);
		Run(() => Move.Speed == 0);
	}

	/// Finishes the level's three stations.
	public Play Finish()
	{
		for (int k = 1; k <= 3; k++) Station(k);
		return this;
	}

	/// Stops at station k, the nose 6 units along its platform, and waits for its border to lift.
	public void Station(int k)
	{
		Drive(500 * k - 94);
		Do("wait 7");
	}
}
