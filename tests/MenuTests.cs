/*
 * Drives the menu and back-button scripts through host events. Arrows released under a touch
 * switch the music or fade the menu's textures. Back buttons show the Transition object and load
 * the next level a second later. A player leaving the network game triggers RPC and object
 * removal.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void ArrowReleasedOnItSwitchesTheMusic () {
		Load("Tennis Menu");
		Exhibition.exhibition = true;
		Do("touch 420 40 Ended", "frames 1");
		Assert.False(GameObject.Find("Single").audio.isPlaying);
		Assert.True(GameObject.Find("Main Camera").audio.isPlaying);
		Assert.False(Exhibition.exhibition);
		Assert.True(Arrow.fadingin);
	}

	/// <summary>
	/// Each case changes one thing, and the music must not switch: a faded arrow, a disabled arrow,
	/// a touch off the arrow, or a touch that only began.
	/// </summary>
	[Theory]
	[InlineData("touch 420 40 Ended", 0.4f, true)]
	[InlineData("touch 420 40 Ended", 1, false)]
	[InlineData("touch 300 40 Ended", 1, true)]
	[InlineData("touch 420 40 Began", 1, true)]
	public void ArrowIgnoresAFadedDisabledOffTargetOrUnreleasedTouch (string touch, float alpha, bool enabled) {
		Load("Tennis Menu");
		GUITexture arrow = GameObject.Find("Arrow").guiTexture;
		arrow.color = new Color(1, 1, 1, alpha);
		arrow.enabled = enabled;
		Do(touch, "frames 1");
		Assert.True(GameObject.Find("Single").audio.isPlaying);
		Assert.False(GameObject.Find("Main Camera").audio.isPlaying);
		Assert.False(Arrow.fadingin);
	}

	[Fact]
	public void TournamentArrowFadesTheMenuAndDisablesIt () {
		Load("Tennis Menu");
		Do("touch 420 100 Ended", "frames 1");
		Assert.True(Arrowtour.fadingin);
		Do("frames 50");
		// Fifty frames are one second of fade. Game1 is still enabled then. It is disabled only
		// after 51 more frames.
		Assert.Equal(0.49f, GameObject.Find("Continue").guiTexture.color.a, 3);
		Assert.True(GameObject.Find("Game1").guiTexture.enabled);
		Do("frames 51");
		foreach (string name in new[] { "New Game", "Continue", "Game1", "Arrowtour" })
			Assert.False(GameObject.Find(name).guiTexture.enabled);
		Assert.False(Arrowtour.fadingin);
	}

	[Fact]
	public void LeavingASingleMatchFadesTheMusicThenLoadsTheMenu () {
		Load("Tennis Single Serve1p");
		Exhibition.exhibition = true;
		Do("click Back");
		Assert.True(GameObject.Find("Transition").activeSelf);
		Assert.False(Exhibition.exhibition);
		AudioSource music = GameObject.FindWithTag("audio").audio;
		// Steps one frame at a time while the music fades, checking that the level has not changed
		// before the volume falls to 0.1.
		while (music.volume > 0.1f) {
			Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
			Do("frames 1");
		}
		Assert.NotNull(GameObject.FindWithTag("audio"));
		Do("frames 1");
		// LoadLevel cleared the scene, so the tagged music object is gone and the menu is loaded.
		Assert.Null(GameObject.FindWithTag("audio"));
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Tennis Connection", "Tennis Menu")]
	[InlineData("Tennis Network", "Tennis Connection")]
	[InlineData("Tennis Options", "Tennis Menu")]
	public void BackButtonsLoadTheirLevelOneSecondAfterTheTransition (string level, string next) {
		Load(level);
		Do("click Back");
		Assert.True(GameObject.Find("Transition").activeSelf);
		// Forty-nine frames are 0.98 s, short of the second the back button waits. The fiftieth
		// frame loads the next level.
		Do("frames 49");
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Empty(Network.calls);
		Do("frames 1");
		Assert.Equal(next, Application.loadedLevelName);
		// Only leaving Tennis Network disconnects.
		Assert.Equal(level == "Tennis Network", Network.calls.Contains("Disconnect()"));
	}

	[Fact]
	public void APlayerLeavingHasItsRPCsAndObjectsRemoved () {
		Load("Tennis Network");
		Do("leave 3");
		// NetworkPlayer prints its index, so player 3 shows as "3". The RPCs are removed from
		// group 0.
		Assert.Equal(new[] { "RemoveRPCs(3, 0)", "DestroyPlayerObjects(3)" }, Network.calls);
	}
}
