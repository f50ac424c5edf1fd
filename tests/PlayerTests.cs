/*
 * Drives the player's scripts through touches and trigger events, then checks power, ball
 * velocity, animation clips and shot settings on the Charge1 script. A touch at 420, 60 works the
 * shot button. Touches lower left work the move pad, and a Began then Ended pair makes a swipe in
 * swipe mode.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play {

	static Charge1 Player () { return GameObject.Find("Player").GetComponent<Charge1>(); }

	[Fact]
	public void HoldingTheShotButtonChargesTheServe () {
		Load("Tennis Single Serve1p");
		// The charge grows 100 × 0.02 = 2 per frame. Thirty frames give 60.
		Do("touch 420 60 Began", "frames 1", "touch 420 60 Stationary", "frames 29");
		Assert.Equal(60, EnergyBar.valuer, 3);
		Do("enter Player Ball", "touch 420 60 Stationary", "frames 1");
		// One more frame raises the power to 62, so the serve's y is 62 / 50 and its z is −15 − 62
		// / 6. The shot then resets the power to 0.
		Assert.Equal(62 / 50f, Ball().y, 3);
		Assert.Equal(-15 - 62 / 6f, Ball().z, 3);
		Assert.Equal("serve2", GameObject.Find("Male00").animation.playing);
		Assert.True(Interact.colpita1);
		Assert.Equal(0, Joystick1.thePower);
	}

	[Fact]
	public void ServeGivesMovementBackAfterSixTenthsOfASecond () {
		Load("Tennis Single Serve1p");
		// Thirty frames are 0.6 s and the serve still holds. The thirty-first frame ends it and
		// gives movement back.
		Do("enter Player Ball", "touch 420 60 Began", "frames 1", "frames 29");
		Assert.True(GameObject.Find("Player").GetComponent<Servizio>().enabled);
		Assert.True(Player().tirato);
		Do("frames 1");
		Assert.False(GameObject.Find("Player").GetComponent<Servizio>().enabled);
		Assert.False(Player().tirato);
		Assert.True(GameObject.Find("Player").GetComponent<CharacterController>().enabled);
	}

	[Theory]
	[InlineData("joystick", 6)]
	[InlineData("swipe", -6)]
	public void ServeAimsWithThePadOrTheSwipe (string controls, float x) {
		Load("Tennis Single Serve1p");
		// In swipe mode, the Began at 200, 100 and Ended at 260, 180 give a swipe direction of
		// (60, 80) normalized, that is (0.6, 0.8). The pad touch at 40, 70 aims in joystick mode.
		Do("controls " + controls, "touch 200 100 Began", "frames 1", "touch 260 180 Ended", "frames 1");
		Do("enter Player Ball", "touch 420 60 Began", "touch 40 70 Stationary", "frames 1");
		Assert.Equal(x, Ball().x, 3);
	}

	[Fact]
	public void RallyShotSwingsThenReturnsTheBall () {
		Load("Tennis Single Serve0p");
		// The AI serves. The ball is then moved toward the player while the shot button is held.
		// Over two frames, then one more, the swing runs from forehand1 to forehand2.
		Do("enter AI Ball", "frames 1", "exit AI Ball", "move Ball 1944 1 9.5", "touch 420 60 Began", "frames 2");
		Assert.Equal("forehand1", GameObject.Find("Male00").animation.playing);
		Do("move Ball 1944.5 1 11", "frames 1");
		Assert.Equal("forehand2", GameObject.Find("Male00").animation.playing);
		Do("move Ball 1944.5 1 12", "enter Player Ball", "frames 1");
		Assert.Equal(79, Ball().y, 3);
		Assert.Equal(-15, Ball().z, 3);
		// The return mirrors the player's offset from x 1945.
		Assert.Equal(1945 - GameObject.Find("Player").transform.position.x, Ball().x, 3);
		Assert.True(Interact.colpita1 && !Interact.colpita0);
	}

	[Theory]
	[InlineData(12, "", -8, 0)]
	[InlineData(12, "touch 70 40 Stationary", -5, 0)]
	[InlineData(5, "", -17, 0)]
	[InlineData(5, "touch 70 40 Stationary", -10, 1)]
	public void ShotForceAndLiftGoByDistanceToTheNetAndBackwardInput (float z, string backward, int force, int lift) {
		Load("Tennis Single Serve0p");
		// An empty backward line is a no-op, so those cases have no backward input.
		Do("move Player 1945 0 " + z, "enter Player Ball", backward, "frames 1");
		Assert.Equal(force, Player().shotforce);
		Assert.Equal(lift, Player().shothigh);
	}

	[Theory]
	[InlineData("touch 80 110 Stationary", "run")]
	[InlineData("touch 110 70 Stationary", "runright")]
	[InlineData("touch 30 70 Stationary", "runleft")]
	[InlineData("touch 80 25 Stationary", "runback")]
	public void PadAnglePicksTheRun (string touch, string clip) {
		Load("Tennis Single Serve0p");
		Do(touch, "frames 1");
		Assert.Equal(clip, GameObject.Find("Male00").animation.playing);
	}
}
