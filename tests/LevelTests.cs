/*
 * Builds the parking and pizza-delivery scenes object by object, sends trigger and collision
 * messages to them with SendMessage, and runs timed frames. It checks positions, arrows, bays,
 * camera follow, dialogs and the time scale. ParkingRun wires a vehicle with heicalcollision to
 * three parking references, the controls, arrows and bays, and steps once before any message is
 * sent. Thing makes a box collider 50 units ahead with a chosen name and tag, to stand for bays,
 * cars and other things the vehicle meets.
 */
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>
/// The parking / pizza-delivery run: its intro and time bar, the vehicle's bays, crashes and
/// destination, the pizza boy's cut-scenes, and the path gizmos.
/// </summary>
public class LevelTests : EngineTest
{
	GameDialogs dialogs;
	CameraTargets follow;
	heicalcollision vehicle;

	void ParkingRun()
	{
		dialogs = Dialogs(out follow);
		Make("pause", Vector3.zero).tag = "pause";
		GameObject van = Make("vehicle", new Vector3(0, 0.5f, 0));
		van.AddComponent<Rigidbody>();
		van.AddComponent<AudioSource>();
		vehicle = van.AddComponent<heicalcollision>();
		// ref3 is turned to face +x, and the snap into bay 3 gives the vehicle that same facing.
		vehicle.parkingRef = Make("ref3", new Vector3(30, 0, 30));
		vehicle.parkingRef.transform.LookAt(new Vector3(31, 0, 30));
		vehicle.parkingRef2 = Make("ref2", new Vector3(20, 0, 20));
		vehicle.parkingRef4 = Make("ref4", new Vector3(40, 0, 40));
		vehicle.gamecontrol = Make("controls", Vector3.zero);
		vehicle.vanObj = Make("van", Vector3.zero);
		// The destination point, arrow3, arrow4 and both bays start hidden, so the test can check
		// the ones later switched on.
		vehicle.destinationPoint = Make("destination point", Vector3.zero, null, false);
		vehicle.arrow1 = Make("arrow1", Vector3.zero);
		vehicle.arrow2 = Make("arrow2", Vector3.zero);
		vehicle.arrow3 = Make("arrow3", Vector3.zero, null, false);
		vehicle.arrow4 = Make("arrow4", Vector3.zero, null, false);
		vehicle.parking33 = Make("bay3", Vector3.zero, null, false);
		vehicle.parking44 = Make("bay4", Vector3.zero, null, false);
		Host.Step();
	}

	Collider Thing(string name, string tag = "Untagged")
	{
		GameObject thing = Make(name, new Vector3(0, 0, 50));
		thing.tag = tag;
		return thing.AddComponent<BoxCollider>();
	}

	[Fact]
	public void BaysSnapTheVehicleAndSwitchTheArrowsOnce()
	{
		ParkingRun();
		Collider bay2 = Thing("Parking2");
		// Entering Parking2 moves the vehicle to ref2's x and z at (20, 0.5, 20), keeping its
		// height of 0.5. It also makes the body kinematic, hides the bay and the controls, and
		// moves on to arrow 3 and bay 3.
		vehicle.gameObject.SendMessage("OnTriggerEnter", bay2);
		Assert.Equal(new Vector3(20, 0.5f, 20), vehicle.transform.position);
		Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic);
		Assert.False(bay2.gameObject.activeSelf);
		Assert.False(vehicle.arrow2.activeSelf);
		Assert.True(vehicle.arrow3.activeSelf);
		Assert.True(vehicle.parking33.activeSelf);
		Assert.False(vehicle.gamecontrol.activeSelf);
		// Entering the same bay again after the reset changes nothing, so each bay acts only once.
		vehicle.transform.position = Vector3.zero;
		bay2.gameObject.SetActive(true);
		vehicle.gameObject.SendMessage("OnTriggerEnter", bay2);
		Assert.Equal(Vector3.zero, vehicle.transform.position);
		Assert.True(bay2.gameObject.activeSelf);

		// Parking3 moves the vehicle to (30, 0, 30), this time with height 0, turns it to face +x,
		// and sets TimeController.counter to 2.
		vehicle.gameObject.SendMessage("OnTriggerEnter", Thing("Parking3"));
		Assert.Equal(new Vector3(30, 0, 30), vehicle.transform.position);
		Assert.Equal(Vector3.right, vehicle.transform.forward);
		Assert.Equal(2, TimeController.counter);
		Assert.False(vehicle.arrow3.activeSelf);
		Assert.True(vehicle.arrow4.activeSelf);
		Assert.True(vehicle.parking44.activeSelf);
		Host.Step();
		AssertFollows(follow.setTarTarget, follow.offset);
	}

	[Fact]
	public void HittingACarFailsTheLevelAfterTenAndAHalfSeconds()
	{
		ParkingRun();
		// A car hit turns off the car's walker, and 0.1 s later the camera follows hitTarget.
		Collider car = Thing("car", "cars");
		car.gameObject.AddComponent<CharterScript>();
		vehicle.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.False(car.GetComponent<CharterScript>().enabled);
		Host.Run(0.1f);
		AssertFollows(follow.hitTarget, follow.offset);
		// At 10.4 s the failed dialog is still hidden and at 10.6 s it is shown, with time frozen.
		Host.Run(10.3f);
		Assert.False(dialogs.failedDialog.activeSelf);
		Host.Run(0.2f);
		Assert.True(dialogs.failedDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void OnlyNonExemptBumpsFailTheLevel()
	{
		ParkingRun();
		// A bump with something tagged ground lets 11 s pass with no failure, while an untagged
		// cone fails the level within the next 11 s.
		vehicle.gameObject.SendMessage("OnCollisionEnter", new Collision(Thing("road", "ground")));
		Host.Run(11f);
		Assert.False(dialogs.failedDialog.activeSelf);
		vehicle.gameObject.SendMessage("OnCollisionEnter", new Collision(Thing("cone")));
		Host.Run(11f);
		Assert.True(dialogs.failedDialog.activeSelf);
	}

	[Fact]
	public void ReachingTheDestinationWinsAfterThreeSeconds()
	{
		ParkingRun();
		vehicle.gameObject.SendMessage("OnTriggerEnter", Thing("destination"));
		// The success dialog shows between 2.9 and 3.1 s, time freezes, and completeSound is
		// played through the vehicle's AudioSource.
		Host.Run(2.9f);
		Assert.False(dialogs.successDialog.activeSelf);
		Host.Run(0.2f);
		Assert.True(dialogs.successDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Same(vehicle.completeSound, vehicle.GetComponent<AudioSource>().lastPlayed);
	}

	[Fact]
	public void IntroHidesAfterThreeSecondsAndTheClockDrainsTheBarToFailure()
	{
		dialogs = Dialogs(out _);
		// The clock starts disabled; the intro is expected to turn it and the pause collider on at
		// about 3 s.
		TimeController clock = Camera.main.gameObject.AddComponent<TimeController>();
		clock.enabled = false;
		GameObject pause = Make("pause", Vector3.zero);
		pause.tag = "pause";
		pause.AddComponent<BoxCollider>().enabled = false;
		LevelStart intro = Make("level start", Vector3.zero).AddComponent<LevelStart>();
		intro.MD = Make("mission dialog", Vector3.zero, null, false);
		intro.cam = Camera.main;
		GameObject bar = Make("time bar", Vector3.zero);
		bar.AddComponent<bar2>();
		Host.Run(2.9f);
		Assert.True(intro.MD.activeSelf);
		Assert.False(clock.enabled);
		// Before the clock starts the bar keeps its starting x scale of 0.73191.
		Assert.Equal(0.73191f, bar.transform.localScale.x);
		Host.Run(0.2f);
		Assert.False(intro.MD.activeSelf);
		Assert.True(pause.GetComponent<BoxCollider>().enabled);
		Assert.True(clock.enabled);
		float full = bar.transform.localScale.x;
		Host.Step();
		Assert.True(bar.transform.localScale.x < full);
		// About 41 s after the clock starts, the failed dialog is still hidden; 0.3 s later it is
		// shown and time is frozen.
		Host.Run(40.6f);
		Assert.False(dialogs.failedDialog.activeSelf);
		Host.Run(0.3f);
		Assert.True(dialogs.failedDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PizzaBoyCutScenesHandOverToThePlayer()
	{
		Dialogs(out follow);
		GameObject boy = Make("pizza boy", Vector3.zero);
		pizzaboy1 delivery = boy.AddComponent<pizzaboy1>();
		delivery.pizzaboyBox = Make("box", Vector3.zero);
		delivery.pizza = Make("pizza", Vector3.zero, null, false);
		delivery.animationBaba = Make("baba", Vector3.zero);
		delivery.animationBaba.AddComponent<Animation>();
		GameObject walker = Make("pizza boy walk", Vector3.zero);
		pizaboywalk walk = walker.AddComponent<pizaboywalk>();
		// The controls start hidden; they are expected to appear when the walker object is
		// removed.
		walk.gamecontrols = Make("controls", Vector3.zero, null, false);
		// Timeline: the box is swapped for the pizza and "idlebaba" starts between 10.6 and 10.8
		// s. The boy is removed between 21.3 and 21.5 s, and the walker between 30.0 and 30.2 s,
		// when the camera moves to the second target.
		Host.Run(10.6f);
		Assert.True(delivery.pizzaboyBox.activeSelf);
		Host.Run(0.2f);
		Assert.False(delivery.pizzaboyBox.activeSelf);
		Assert.True(delivery.pizza.activeSelf);
		Assert.True(delivery.animationBaba.GetComponent<Animation>().IsPlaying("idlebaba"));
		Host.Run(10.5f);
		Assert.True(boy);
		Host.Run(0.2f);
		Assert.False(boy);
		Host.Run(8.5f);
		Assert.True(walker);
		Assert.False(walk.gamecontrols.activeSelf);
		Host.Run(0.2f);
		Assert.False(walker);
		Assert.True(walk.gamecontrols.activeSelf);
		AssertFollows(follow.setTar2Target, follow.offset);
	}

	[Fact]
	public void PathGizmosJoinTheChildrenInOrder()
	{
		// Three children give two lines, each joining a point to the next in child order, as
		// collected in Gizmos.lines.
		Path(new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 5));
		Assert.Equal(new[] { (new Vector3(1, 0, 0), new Vector3(2, 0, 0)), (new Vector3(2, 0, 0), new Vector3(3, 0, 5)) }, Host.DrawGizmos());
	}
}
