/*
 * Builds the whole play scene in code, the way a loaded scene file would: each object is made
 * inactive and its script fields are wired. Only after all objects exist are the listed ones
 * switched on, in creation order. Since activation is what calls Awake and OnEnable, scripts that
 * wake can rely on every reference already being set. Each object is recorded in Objects for
 * reports, and those made with on false stay off until a script or caller enables them.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The play scene, set up as Unity's scene file would: fields first, then the objects are activated.
public class Scene
{
	public List<GameObject> Objects = new List<GameObject>();
	/// <summary>
	/// Objects to switch on at the end of the constructor, in the order they were made.
	/// </summary>
	List<GameObject> active = new List<GameObject>();
	public GameObject[] Models;
	public UIcontrols Ui;
	public Engine Engine;
	public CheckJoint Coach;
	public Collider Hook;
	public Charactermove[] Passengers;
	public Tutorial Tutorial;
	public TutorialControls3d Tutorial3d;
	public CheckJunction Junction;
	public GameObject[] Markers;
	public CheckStation Station;
	public CheckToggle Toggle;
	public Disableit Timed;
	public Enablenow Linked;
	public Enableobjects OneByOne;

	public Scene()
	{
		// Host keeps static lists of woken scripts and pending Invokes, so clearing it keeps a
		// previous scene from running on.
		Host.Clear();
		Ui = Add<UIcontrols>("UI");
		Ui.Accelcollider = Add<Collider>("Accelerate");
		Ui.Turncollider = Add<Collider>("Turn");
		Ui.Gearbutton = Add<Collider>("Gear button");
		Ui.Maincameracomponent = Add<Camera>("Main camera");
		Ui.Verticalset = Make("Vertical set");
		Ui.Horizontalset = Make("Horizontal set");
		Ui.Gearobj = Make("Gear set");
		Ui.Mapobj = Make("Map");
		Ui.Attachenginetextobj = Add<Text>("Attach engine text");
		Ui._passengerstext = Add<Text>("Passengers text");
		Add<Camfollow>("Camera follow");
		// The tests expect the model left on to be the one at index Engineselected - 1, for
		// example index 1 for engine 2.
		Models = new[] { Make("Engine model 1"), Make("Engine model 2"), Make("Engine model 3") };
		Add<CheckEngines>("Engine menu")._Allobjects = Models;

		// Engine, Engine rear and Coach become direct children of Train, so enumerating
		// Parentobj's transform visits exactly these three.
		var train = Make("Train").transform;
		Engine = Add<Engine>("Engine", train);
		Engine.Parentobj = train.gameObject;
		Engine._Enginebodies = new[] { Engine.gameObject.AddComponent<Rigidbody>(), Add<Rigidbody>("Engine rear", train) };
		Engine.InteriorObject = Make("Interior", null, false);
		Engine.Dooranimator = Add<Animator>("Doors");
		Engine._Breaksoundsource = Add<AudioSource>("Brake sound");
		Engine._Enginsoundsource = Add<AudioSource>("Engine sound");
		Engine._Enginsoundsource.Play();
		Engine.Idleclip = new AudioClip { name = "idle" };
		Engine.transform.position = new Vector3(0, 0, 10);
		Hook = Add<Collider>("Hook", Engine.transform);
		Hook.gameObject.tag = "AttachEngine";
		Coach = Add<CheckJoint>("Coach", train);
		Coach._Engineref = Engine;
		Coach.Jointobjs = new[] { Coach.gameObject.AddComponent<HingeJoint>(), Coach.gameObject.AddComponent<HingeJoint>() };
		// The coach starts kinematic, and the tests expect coupling to clear that.
		Coach.gameObject.AddComponent<Rigidbody>().isKinematic = true;

		var people = Add<CharactersHandler>("Passengers");
		people._Allchars = new List<Charactermove>();
		Passengers = new[] { Add<Charactermove>("Passenger 1", people.transform), Add<Charactermove>("Passenger 2", people.transform) };
		for (int i = 0; i < Passengers.Length; i++)
		{
			Passengers[i].Level = i + 1;
			Passengers[i].Target = Coach.transform;
			// Each passenger starts 1.5 units from the coach at the origin. At a Speed of 2 with
			// 0.02 s frames, a walking passenger arrives after about 0.76 s.
			Passengers[i].transform.position = new Vector3(1.5f, 0, 0);
		}

		Tutorial = Add<Tutorial>("Tutorial");
		Tutorial.Count = 3;
		Tutorial.Forwardobj = Make("Forward hint", null, false);
		Tutorial._Controlsdragobj = Add<Controlsdrag>("Lever");
		Tutorial._Controlsdragobj.Button = Make("Lever button");
		Tutorial3d = Add<TutorialControls3d>("Controls tutorial");
		Tutorial3d.Cameraobj = Make("Camera hint", null, false);

		Junction = Add<CheckJunction>("Junction");
		Junction.gameObject.AddComponent<Collider>();
		Junction.gameObject.AddComponent<Renderer>();
		Junction.Disablecollider = Add<Collider>("Junction block");
		Junction.leftCollider = Add<Collider>("Left branch");
		Junction.rightCollider = Add<Collider>("Right branch");
		Markers = new[] { Make("Left marker"), Make("Right marker"), Make("Default marker") };
		string[] fields = { "left", "right", "_default" };
		for (int i = 0; i < 3; i++)
		{
			// The marker fields are private, so they are set by reflection. If one is renamed,
			// GetField gives null and the constructor throws.
			typeof(CheckJunction).GetField(fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Junction, Markers[i]);
		}

		Station = Add<CheckStation>("Station");
		Station.Colliderobj = Make("Station collider", null, false);
		Station.TrainObj = Make("Station train", null, false);
		Toggle = Add<CheckToggle>("Toggle");
		Toggle.Toggleobj = Make("Toggle panel", null, false);
		Timed = Add<Disableit>("Timed popup");
		Linked = Add<Enablenow>("Linked");
		Linked.Enableobj = Make("Linked object", null, false);
		OneByOne = Add<Enableobjects>("One by one");
		OneByOne.Allobjs = new[] { Make("Item 1", null, false), Make("Item 2", null, false), Make("Item 3", null, false) };

		foreach (var go in active)
		{
			go.SetActive(true);
		}
	}

	// Objects made with on false stay inactive when the scene starts.
	GameObject Make(string name, Transform parent = null, bool on = true)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		Objects.Add(go);
		if (on)
		{
			active.Add(go);
		}
		return go;
	}

	T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}
}
