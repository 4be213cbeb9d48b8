/*
 * Drives a sample play through Host and prints a report: each Step first advances simulated time,
 * then writes one line for each scene object that is new or has changed since the last print. The
 * first argument picks the engine and the second the camera view, and both default to 1. Later
 * steps call scene methods and send the coupling trigger directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Plays the engine's part and prints what each step of the play changes.
public static class Program
{
	/// <summary>
	/// Holds the last printed line for each object name, so unchanged objects are skipped. Names
	/// must be unique, or lines of different objects overwrite each other.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main(string[] args)
	{
		UIcontrols.Engineselected = args.Length > 0 ? int.Parse(args[0]) : 1;
		var scene = new Scene();
		// Set after the Scene is built, because Obj is only assigned when Camfollow wakes during
		// construction.
		Camfollow.Obj.Camview = args.Length > 1 ? int.Parse(args[1]) : 1;
		Controlsdrag.Ishold1 = true;
		Step("The scene starts, the accelerator lever held", scene, 0.6f);
		scene.Coach.gameObject.SendMessage("OnTriggerEnter", scene.Hook);
		Step("The engine reaches the coach", scene, 0);
		Step("1 second on", scene, 1);
		Step("2 seconds on", scene, 1);
		Step("5 seconds on", scene, 3);
		// Cycles the pick 1 to 2 to 3 and back to 1: with 3, 3 % 3 + 1 gives 1.
		UIcontrols.Engineselected = UIcontrols.Engineselected % 3 + 1;
		Host.Press(KeyCode.Space);
		Step("Engine " + UIcontrols.Engineselected + " is picked and Space pressed", scene, 0.02f);
		scene.Junction.CheckTurnNow(CheckJunction.Direction.Left);
		Step("The junction turns left", scene, 0);
		scene.Junction.SetJuntctionNow();
		Step("The junction is set to the right", scene, 0);
		scene.Station.EnableColliderobj();
		scene.Toggle.SetToggleobj();
		Step("The station and the panel are switched on", scene, 0);
		scene.Station.DisableColliderobj();
		scene.Station.DisableTrainobj();
		scene.Toggle.DisableToggleobj();
		scene.Linked.gameObject.SetActive(false);
		Step("They and the linked object are switched off", scene, 0);
	}

	static void Step(string title, Scene scene, float seconds)
	{
		Host.Run(seconds);
		Console.WriteLine("== " + title);
		foreach (var go in scene.Objects)
		{
			string line = go.activeSelf ? "on" : "off";
			foreach (Component c in new Component[] { go.GetComponent<Collider>(), go.GetComponent<Camera>(), go.GetComponent<Rigidbody>(), go.GetComponent<Animator>(), go.GetComponent<AudioSource>(), go.GetComponent<MonoBehaviour>() })
			{
				// A missing component comes back as null and is skipped by the stub's bool
				// conversion.
				string d = c ? Describe(c) : null;
				line += d != null ? "; " + d : "";
			}
			if (!shown.TryGetValue(go.name, out var before) || before != line)
			{
				Console.WriteLine("  " + go.name + ": " + line);
			}
			shown[go.name] = line;
		}
	}

	static string Describe(Component c)
	{
		switch (c)
		{
			// Scripts are Behaviours too; the guard lets them fall through to their own cases
			// instead of printing just on or off.
			case Behaviour b when !(b is MonoBehaviour): return c.GetType().Name + (b.enabled ? " on" : " off");
			case Rigidbody r: return "drag " + r.drag + ", mass " + r.mass + (r.isKinematic ? ", kinematic" : "");
			case Animator a: return "doors " + string.Join(", ", a.triggers);
			case AudioSource s: return (s.isPlaying ? "playing " : "silent ") + s.clip?.name + " at volume " + s.volume;
			case Engine e: return "attached " + e.isEngineattached + ", brake " + e.Isbrake + ", save point " + e.Savepoint;
			case CheckJoint j: return "joints to " + j.Jointobjs[0].connectedBody?.gameObject.name + " and " + j.Jointobjs[1].connectedBody?.gameObject.name;
			case UIcontrols u: return "boarding " + u.IsPassengersGettingIntoTrain + ", forward " + u.Isforward + ", lever held " + Controlsdrag.Ishold1;
		}
		return null;
	}
}
