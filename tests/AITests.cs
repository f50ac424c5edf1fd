/*
 * Checks the opponent's behaviour end to end. Each test loads a level through Play.Load and feeds
 * host events as text, then reads the AI's position and the ball's velocity. The events are
 * touches, trigger entries and exits, moves and frame steps. Difficulty and round are set directly
 * in their statics after the level loads.
 */
using UnityEngine;
using Xunit;

public class AITests : Play {

	static Vector3 Opponent () { return GameObject.Find("AI").transform.position; }

	/// <summary>The player serves into the service box, and the ball goes to x, y, z.</summary>
	static void Serve (float x, float y, float z) {
		// Plays a player's serve: the ball reaches the player, the shot button is touched for one
		// frame, the ball leaves and then enters the service box. The ball is then placed where
		// the AI should chase it.
		Do("enter Player Ball", "touch 420 60 Began", "frames 1", "exit Player Ball", "enter InS Ball", "move Ball " + x + " " + y + " " + z);
	}

	/// <summary>
	/// The opponent's return must go left in Serve0p and right in Serve0ps, always with y 2.5 and z
	/// 25.
	/// </summary>
	[Theory]
	[InlineData("Tennis Single Serve0p", -5.5f, 0)]
	[InlineData("Tennis Single Serve0ps", 0, 5.5f)]
	public void AIServesOnceTheBallReachesIt (string level, float least, float most) {
		Load(level);
		Do("enter AI Ball", "frames 1");
		Assert.InRange(Ball().x, least, most);
		Assert.Equal(2.5f, Ball().y);
		Assert.Equal(25, Ball().z);
		Assert.True(Interact.colpita0 && !Interact.colpita1);
	}

	[Theory]
	[InlineData(0, 1, 1.2f)]
	[InlineData(1, 2, 1.6f)]
	[InlineData(2, 5, 1.8f)]
	public void AIChasesThePlayersShotAtARateCappedByDifficultyAndRound (int difficulty, int round, float cap) {
		Load("Tennis Single Serve1p");
		Labeldifficulty.difficulty = difficulty;
		Round.turno = round;
		Serve(1943, 0, -12);
		Do("frames 1");
		// For difficulty 1 in round 2, the cap of 1.6 gives 1945 − 2 × 0.02 × 1.6 = 1944.936,
		// checked to four decimals.
		Assert.Equal(1945 - 2 * 0.02f * cap, Opponent().x, 4);
		Assert.Equal(-12, Opponent().z);
		Do("enter Dentro1 Ball", "move Ball 1943 0 -10", "frames 1");
		Assert.True(Opponent().z > -12);
		Assert.Equal("backhand2", GameObject.Find("Male01").animation.playing);
	}

	[Fact]
	public void AIWaitsForTheServeToLandInTheServiceBox () {
		Load("Tennis Single Serve1p");
		// Without the ball entering InS, five frames leave the AI on its spot at x 1945.
		Do("enter Player Ball", "touch 420 60 Began", "frames 1", "exit Player Ball", "move Ball 1943 0 -12", "frames 5");
		Assert.Equal(1945, Opponent().x);
		Do("enter InS Ball", "frames 1");
		Assert.True(Opponent().x < 1945);
	}

	[Fact]
	public void AIReturnsTheBallThenWalksBackToItsSpot () {
		Load("Tennis Single Serve1p");
		Serve(1943, 0, -12);
		Do("frames 10", "enter AI Ball", "frames 1", "exit AI Ball");
		float x = Opponent().x;
		// The range follows the AI's offset from 1945. An AI at 1944 gives an offset of 2, so ball
		// x must lie from 0 to 3.
		Assert.InRange(Ball().x, (1945 - x) * 2 - 2, (1945 - x) * 2 + 1);
		Assert.Equal(22, Ball().z);
		Assert.True(Interact.colpita0 && !Interact.colpita1);
		Do("frames 10");
		// Ten frames later the AI has moved back toward 1945 but not past it.
		Assert.InRange(Opponent().x, x + 0.001f, 1945);
	}

	[Fact]
	public void AIStaysOnItsSpotAfterItsServe () {
		Load("Tennis Single Serve0p");
		Do("move AI 1944 0 -12", "enter AI Ball", "frames 1", "exit AI Ball", "frames 10");
		Assert.Equal(1944, Opponent().x);
	}

	[Theory]
	[InlineData("pref Difficulty 2", 2)]
	[InlineData("", 1)]
	public void AILoadsTheSavedDifficultyWhenThereIsOne (string pref, int difficulty) {
		Load("Tennis Single Serve1p");
		Labeldifficulty.difficulty = 1;
		// An empty line is a no-op, so without a saved preference the difficulty set above stays
		// 1.
		Do(pref, "frames 1");
		Assert.Equal(difficulty, Labeldifficulty.difficulty);
	}
}
