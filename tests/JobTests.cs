/*
 * xUnit checks of the play logic. Each test builds a fresh Scene and lets Host run five frames so
 * scripts start, then pokes it through messages, key presses and public methods and reads fields
 * and active flags. Coupling means sending OnTriggerEnter to the coach with the hook collider.
 * Parallel runs are off because the scene, the scripts' Obj fields and Host all live in statics.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// The pick is set before the scene runs. 0.1 s at 0.02 s per frame is 5 frames.
	/// </summary>
	static Scene Play(int engine = 1)
	{
		UIcontrols.Engineselected = engine;
		var s = new Scene();
		Host.Run(0.1f);
		return s;
	}
	static void Couple(Scene s) => s.Coach.gameObject.SendMessage("OnTriggerEnter", s.Hook);
	static bool[] On(GameObject[] g) => Array.ConvertAll(g, o => o.activeSelf);

	[Fact]
	public void EngineModelFollowsThePick()
	{
		var s = Play(2);
		Assert.Equal(new[] { false, true, false }, On(s.Models));
		UIcontrols.Engineselected = 3;
		Host.Press(KeyCode.Space);
		Host.Run(0.02f);
		Assert.Equal(new[] { false, false, true }, On(s.Models));
	}

	[Fact]
	public void CouplingJoinsBrakesAndGivesControlsBack()
	{
		var s = Play();
		var e = s.Engine;
		var ui = s.Ui;
		// An untagged collider, such as the accelerator's, must not couple the engine.
		s.Coach.gameObject.SendMessage("OnTriggerEnter", ui.Accelcollider);
		Assert.False(e.isEngineattached);
		Couple(s);
		Assert.Equal(e._Enginebodies, Array.ConvertAll(s.Coach.Jointobjs, j => j.connectedBody));
		Assert.False(s.Coach.GetComponent<Rigidbody>().isKinematic);
		Assert.True(e.isEngineattached && e.Isbrake && e._Breaksoundsource.isPlaying && ui.IsPassengersGettingIntoTrain);
		// 50 is Engine's default Brakedrag.
		Assert.Equal((0.95f, 50f), (e._Breaksoundsource.volume, e._Enginebodies[1].drag));
		Assert.Same(e.Idleclip, e._Enginsoundsource.clip);
		Assert.Equal(new[] { "Dooropen" }, e.Dooranimator.triggers);
		Assert.False(ui.Verticalset.activeSelf || ui.Attachenginetextobj.gameObject.activeSelf || s.Hook.gameObject.activeSelf);
		// Two seconds after coupling, the test expects boarding to be over, the controls back and
		// the position saved.
		Host.Run(2);
		Assert.True(ui.Verticalset.activeSelf && ui.Maincameracomponent.enabled);
		Assert.False(ui.IsPassengersGettingIntoTrain || ui.Mapobj.activeSelf || ui._passengerstext.gameObject.activeSelf);
		Assert.Equal("Doorclose", e.Dooranimator.triggers[1]);
		Assert.Equal(e.transform.position, e.Savepoint);
		Host.Run(3);
		foreach (Transform t in e.Parentobj.transform)
		{
			// After five seconds in all, each of Train's three direct children is expected at mass
			// 10 with the brake drag released.
			Assert.Equal((10f, 0f), (t.GetComponent<Rigidbody>().mass, t.GetComponent<Rigidbody>().drag));
		}
	}

	[Fact]
	public void CouplingWithoutDoorsEndsBoarding()
	{
		var s = Play();
		// With no door animator, the coupling must still finish and save the position.
		s.Engine.Dooranimator = null;
		Couple(s);
		Host.Run(2);
		Assert.Equal(s.Engine.transform.position, s.Engine.Savepoint);
	}

	[Fact]
	public void OnlyPassengersOfTheLevelBoard()
	{
		var s = Play();
		// Passenger 1, at Level 1, starts 1.5 units away and walks at 2 units per second, so one
		// second is enough for it to arrive and be hidden. The other passenger is expected to
		// stay.
		CharactersHandler.CheckCharacterLevel = 2;
		Couple(s);
		Host.Run(1);
		Assert.False(s.Passengers[0].gameObject.activeSelf);
		Assert.Equal(s.Coach.transform.position, s.Passengers[0].transform.position);
		Assert.True(s.Passengers[1].gameObject.activeSelf);
	}

	/// <summary>
	/// At tutorial step 3 with the 3d step at 0, coupling is expected to advance to step 4, snap
	/// the lever button back, switch off the three control colliders and show both hints after 5 s.
	/// At steps 2 and 1, none of that happens.
	/// </summary>
	[Theory]
	[InlineData(3, 0, true)]
	[InlineData(2, 1, false)]
	public void TutorialsMoveOnOnlyAtTheirStep(int step, int step3d, bool moves)
	{
		var s = Play();
		s.Tutorial.Count = step;
		s.Tutorial3d.Count = step3d;
		var button = s.Tutorial._Controlsdragobj.Button.transform;
		var rest = button.position;
		button.position = new Vector3(0, 1, 0);
		Controlsdrag.Ishold1 = true;
		Couple(s);
		Assert.False(Controlsdrag.Ishold1);
		Assert.Equal(moves, button.position == rest);
		Assert.Equal(moves ? 4 : step, s.Tutorial.Count);
		Assert.Equal(!moves, s.Ui.Accelcollider.enabled || s.Ui.Turncollider.enabled || s.Ui.Gearbutton.enabled);
		// Running 4.9 s and then 0.2 s brackets a 5 s delay: 245 frames, then 10 more.
		Host.Run(4.9f);
		Assert.False(s.Tutorial.Forwardobj.activeSelf || s.Tutorial3d.Cameraobj.activeSelf);
		Host.Run(0.2f);
		Assert.Equal(new[] { moves, moves }, On(new[] { s.Tutorial.Forwardobj, s.Tutorial3d.Cameraobj }));
	}

	[Fact]
	public void CabViewShowsTheInterior()
	{
		var s = Play();
		Camfollow.Obj.Camview = 2;
		Couple(s);
		Assert.False(s.Ui.Maincameracomponent.enabled);
		Assert.True(s.Engine.InteriorObject.activeSelf);
		Host.Run(2);
		Assert.False(s.Ui.Verticalset.activeSelf || s.Ui.Horizontalset.activeSelf || s.Ui.Gearobj.activeSelf);
	}

	[Fact]
	public void JunctionShowsItsMarkerAndOpensABranch()
	{
		var s = Play();
		var j = s.Junction;
		// After start, the test expects only the first marker, the one set as left, to be shown.
		Assert.Equal(new[] { true, false, false }, On(s.Markers));
		j.CheckTurnNow(CheckJunction.Direction.Right);
		Assert.False(j.Disablecollider.enabled || j.leftCollider.enabled);
		Assert.True(j.rightCollider.enabled);
		j._Directionref = CheckJunction.Direction.Default;
		j.ResetJunctionNow();
		Assert.False(j.Disablecollider.enabled || j.GetComponent<Collider>().enabled || j.rightCollider.enabled);
		j.SetJuntctionNow();
		Assert.True(j.rightCollider.enabled);
	}

	[Fact]
	public void StationSwitches()
	{
		var st = Play().Station;
		st.EnableColliderobj();
		Assert.True(st.Colliderobj.activeSelf && st.TrainObj.activeSelf);
		st.DisableColliderobj();
		st.DisableTrainobj();
		Assert.False(st.Colliderobj.activeSelf || st.TrainObj.activeSelf);
	}

	[Fact]
	public void TogglePanelSwitches()
	{
		var t = Play().Toggle;
		t.SetToggleobj();
		Assert.True(t.Toggleobj.activeSelf);
		t.DisableToggleobj();
		Assert.False(t.Toggleobj.activeSelf);
	}

	[Fact]
	public void TimedHideStartsAgainWhenReenabled()
	{
		var s = Play();
		// After 1.5 s, a disable and enable is expected to restart a 2 s hide timer: the popup is
		// still shown 1.9 s later and hidden by 2.1 s.
		Host.Run(1.5f);
		s.Timed.gameObject.SetActive(false);
		s.Timed.gameObject.SetActive(true);
		Host.Run(1.9f);
		Assert.True(s.Timed.gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.False(s.Timed.gameObject.activeSelf);
	}

	[Fact]
	public void LinkedObjectFollows()
	{
		var s = Play();
		Assert.True(s.Linked.Enableobj.activeSelf);
		s.Linked.gameObject.SetActive(false);
		Assert.False(s.Linked.Enableobj.activeSelf);
	}

	[Fact]
	public void ObjectsShowOneByOneAndNotAgain()
	{
		var s = Play();
		var items = s.OneByOne.Allobjs;
		// Counting the 0.1 s of Play, the first item shows by 0.6 s and all three by 0.9 s. After
		// the script is re-enabled, a hidden item stays hidden.
		Host.Run(0.5f);
		Assert.Equal(new[] { true, false, false }, On(items));
		Host.Run(0.3f);
		Assert.Equal(new[] { true, true, true }, On(items));
		items[0].SetActive(false);
		s.OneByOne.gameObject.SetActive(false);
		s.OneByOne.gameObject.SetActive(true);
		Host.Run(1);
		Assert.False(items[0].activeSelf);
	}
}
