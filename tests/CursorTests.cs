/*
 * Drives the cursor script through Program.Build and Program.Step, then checks its position, the
 * start text, the banner, the saved preference and the level it loads. Each test begins from a
 * rebuilt scene, since xUnit constructs the class anew for every test.
 */
using UnityEngine;
using Xunit;

// One class, as the stand-in's state is static.
public class CursorTests {
	/// <summary>
	/// Build clears the scene, level name and frame count but not PlayerPrefs, so a value saved by
	/// one test stays for the next.
	/// </summary>
	public CursorTests() => Program.Build();

	static float X => Program.script.transform.position.x;
	static string Text => Program.text.text;

	[Fact]
	public void StartSizesTheFont() => Assert.Equal(21, Program.text.fontSize);

	[Fact]
	public void TiltMoves() {
		Program.Step(6, 0, 0.5f, false);
		Assert.Equal(2, X, 3);
	}

	[Fact]
	public void KeysWinOverTilt() {
		Program.Step(6, 1, -1, false);
		Assert.Equal(1, X, 3);
	}

	[Fact]
	public void StopsAtBothEdges() {
		Program.Step(60, -1, 0, false);
		Assert.Equal(-3.944, X, 3);
		Program.Step(90, 1, 0, false);
		Assert.Equal(3.944, X, 3);
	}

	[Fact]
	public void CountsDown() {
		Program.Step(30, 1, 0, false);
		Assert.Equal("Ready", Text);
		for (int n = 4; n > 0; n--) {
			Program.Step(60, 0, 0, false);
			Assert.Equal(n + "", Text);
		}
	}

	[Fact]
	public void LeavingClearsAndRearms() {
		Program.Step(90, 1, 0, false);
		Assert.Equal("4", Text);
		Program.Step(30, -1, 0, false);
		Assert.Equal("", Text);
		Program.Step(30, 1, 0, false);
		Assert.Equal("Ready", Text);
	}

	[Fact]
	public void GameStarts() {
		Program.Step(400, 1, 0, false);
		Assert.False(Program.banner.shows);
		Assert.Equal(1, PlayerPrefs.GetInt("Scene", 0));
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void StartsWithNoBanner() {
		// With the Admob object gone from the scene list, a lookup of it by name gives null, so
		// this checks that the level still loads without a banner.
		GameObject.scene.Remove(GameObject.Find("Admob"));
		Program.Step(400, 1, 0, false);
		Assert.Equal("Scene1", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeLoadsScene00() {
		Program.Step(1, 0, 0, true);
		Assert.Equal("Scene00", Application.loadedLevelName);
	}
}
