/*
 * xUnit tests that build a level with Program.Build, step the stub engine by hand and assert what
 * the game's components do to objects, labels, ads, prefs and the loaded level. Before each test
 * the constructor resets shared static state: console output goes to a buffer the tests search,
 * the ad event is cleared, LoadLevel(0) empties the scene, and the quit flag and held key are
 * cleared. Touch skips the proximity check in Program.Frames and sends the bee's trigger directly,
 * so a contact does not depend on where objects have moved. Timings are expressed as sums of frame
 * lengths.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using com.microeyes.admob;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter ();

	public GameTests () {
		Console.SetOut (output);
		AdmobManager.OnAdLoadedEvent = null;
		Application.LoadLevel (0);
		Application.quitting = false;
		Input.held = 0;
		// Seeds "x", the key J10 expects to hold the saved unlock value; the stub's GetFloat
		// throws on a missing key.
		PlayerPrefs.SetFloat ("x", 1);
	}

	static void Touch (string name) {
		Program.Find ("bee").SendMessage ("OnTriggerEnter2D", Program.Find (name).GetComponent<Collider2D> ());
	}

	[Fact]
	public void J1InterstitialLoadsWhenEnabledAndShowsOncePerLoad () {
		// Adding a component to an object already in the scene sends Awake and OnEnable at once,
		// so the ad is expected to be loaded before any frame runs.
		new GameObject ("ads").AddComponent<AdmobTestUI1> ();
		var ad = AdmobManager.Get<InterstitialAd> ("Interstitial_1");
		Assert.True (ad.IsLoaded);
		Assert.Contains ("MyCustom_OnAdLoadedEvent", output.ToString ());
		Engine.Frame (0.25f);
		// Expects exactly one shown line across two frames; the stub's Show prints only while
		// IsLoaded is set and then clears it.
		Engine.Frame (0.25f);
		Assert.False (ad.IsLoaded);
		Assert.Single (output.ToString ().Split ('\n'), l => l.Contains ("shown: YOUR_INTERSTITIAL_AD_UNIT_ID"));
	}

	[Fact]
	public void J2BannerIsSetCreatedAndLoaded () {
		new GameObject ("ads").AddComponent<AdmobTestUIBan> ();
		Engine.Frame (0.25f);
		var ad = AdmobManager.Get<BannerAd> ("banner_with_diff_unit_id");
		Assert.Contains ("MyCustom_OnAdLoadedEvent", output.ToString ());
		Assert.Equal ("YOUR_BANNER_AD_UNIT_ID BANNER PORTRAIT FADE_IN FADE_OUT HORIZ_CENTER BOTTOM True", string.Join (" ", ad.AdUnitId, ad.BannerType, ad.Orientation, ad.AnimInType, ad.AnimOutType, ad.horizontal, ad.vertical, ad.IsLoaded));
	}

	[Fact]
	public void J3EscapeOrQuitButtonQuits () {
		Program.Build (1);
		Engine.Frame (0.25f);
		Input.held = KeyCode.Escape;
		Engine.Frame (0.25f);
		Assert.True (Application.quitting);
		Application.quitting = false;
		Program.Find ("quit").SendMessage ("OnMouseDown");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void J4TapTurnsBeeClockwiseAndItFliesItsHeading () {
		Program.Build (2);
		Engine.Frame (0.25f);
		var bee = Program.Find ("bee").transform;
		Program.Find ("controller").SendMessage ("OnMouseDown");
		// 315 is how Rotate reports a 45° clockwise turn from heading 0: (0 − 45 + 360) % 360.
		Assert.Equal (315, bee.eulerAngles.z);
		Engine.Frame (2);
		// The first 0.25 s frame at heading 0 moves y from -4 to -3.75; the 2 s frame at 315° then
		// adds 2·sin 45° ≈ 1.414 to both x and y, so these values assume speed 1 times deltaTime
		// along the heading.
		Assert.Equal (1.414f, bee.position.x, 0.001f);
		Assert.Equal (-2.336f, bee.position.y, 0.001f);
	}

	[Fact]
	public void J5FlowersAreCountedUntilComplete () {
		Program.Build (2);
		Engine.Frame (0.25f);
		var label = Program.Find ("flowers").guiText;
		Assert.Equal (24, label.fontSize);
		// Touch picks the first flower in scene order, the one at (2, -2), which is why the effect
		// is expected at x = 2.
		Touch ("flower");
		Assert.Single (Engine.scene, go => go.name == "flower");
		Assert.Equal (2, Program.Find ("flower effect").transform.position.x);
		// The count text and flowersComplet are expected to change only after a frame, not at the
		// touch itself.
		Engine.Frame (0.25f);
		Assert.Equal ("flowers 1/2", label.text);
		Assert.False (flowersCount.flowersComplet);
		Touch ("flower");
		Engine.Frame (0.25f);
		Assert.True (flowersCount.flowersComplet);
	}

	[Fact]
	public void J6MobPatrolsBetweenBoundsAndKillsTheBeeWhoseRetryReloadsTheStage () {
		Program.Build (2);
		var mob = Program.Find ("mob").transform;
		var ys = Enumerable.Range (0, 5).Select (i => { Engine.Frame (0.75f); return mob.position.y; }).ToArray ();
		// Expects steps of 0.5 per 0.75 s frame, turning at yMin = -1; the first frame, which also
		// runs Start, leaves y at 0.
		Assert.Equal (new [] { 0, -0.5f, -1, -0.5f, 0 }, ys);
		var at = Program.Find ("bee").transform.position;
		Touch ("mob");
		Engine.Frame (0.25f);
		Assert.Null (Program.Find ("bee"));
		Assert.Equal (at.y + 0.25f, Program.Find ("explosion").transform.position.y);
		Assert.Equal (-5, Program.Find ("game over").transform.position.z);
		// Reset so that the retry's load of level 2 shows up in loadedLevel.
		Application.loadedLevel = 0;
		Program.Find ("game over").SendMessage ("OnMouseDown");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void J7FinishCountsOnlyWithAllFlowersAndNeverLowersUnlock () {
		Program.Build (2);
		Engine.Frame (0.25f);
		Touch ("finish");
		Assert.NotNull (Program.Find ("bee"));
		Touch ("flower");
		Touch ("flower");
		Engine.Frame (0.25f);
		Touch ("finish");
		Assert.Null (Program.Find ("bee"));
		Assert.Equal (2, levelLoad.unlock);
		Assert.Equal (0, Program.Find ("stage complete").transform.position.y);
		Engine.Frame (0.25f);
		Assert.Null (Program.Find ("explosion"));
		// Counting the 0.25 s frame before, 3.75 s after the finish is too early and 4.25 s is
		// enough for the return to level 1.
		Engine.Frame (3.5f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Frame (0.5f);
		Assert.Equal (1, Application.loadedLevel);

		// LoadLevel(1) above emptied the scene, so this build starts clean; unlock is raised to 3
		// to check that finishing does not lower it.
		Program.Build (2);
		Engine.Frame (0.25f);
		levelLoad.unlock = 3;
		Touch ("flower");
		Touch ("flower");
		Engine.Frame (0.25f);
		Touch ("finish");
		Assert.Equal (3, levelLoad.unlock);
	}

	[Fact]
	public void J8CountdownTicksPlaysBelowTenKillsAtZeroAndStopsWhileDead () {
		Program.Build (2);
		Engine.Frame (0.25f);
		var time = Program.Find ("time");
		var countdown = time.GetComponent<gameTime> ();
		Assert.Equal (30, time.guiText.fontSize);
		countdown.c = 11;
		// Expects c to drop by one per frame, whatever the frame's length: 11 becomes 10 with no
		// clip, then 9 with the impact clip.
		Engine.Frame (1.5f);
		Assert.Null (time.audio.clip);
		Engine.Frame (1.5f);
		Assert.Equal ("9", time.guiText.text);
		Assert.Same (countdown.impact, time.audio.clip);
		countdown.c = 1;
		Engine.Frame (1.5f);
		Engine.Frame (0.25f);
		Assert.Null (Program.Find ("bee"));
		countdown.c = 5;
		Engine.Frame (1.5f);
		Assert.Equal (5, countdown.c);
	}

	[Fact]
	public void J9StageButtonLoadsTheStageAndCoversStayWhileLocked () {
		Program.Build (1);
		Engine.Frame (0.25f);
		Assert.Equal (2, Engine.scene.Count (go => go.name == "cover"));
		levelLoad.unlock = 2;
		Engine.Frame (0.25f);
		// Once the etap 2 cover is gone, Find meets the remaining cover first, hence etap 3.
		Assert.Equal (3, Program.Find ("cover").GetComponent<destroyZaslona> ().etap);
		Program.Find ("stage 1").SendMessage ("OnMouseDown");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void J10UnlockIsSavedEachFrameAndRestoredAtStart () {
		Program.Build (1);
		Engine.Frame (0.25f);
		levelLoad.unlock = 3;
		Engine.Frame (0.25f);
		// The unlock is expected in prefs after a single frame, with no Quit or Save call.
		Assert.Equal (3, PlayerPrefs.GetFloat ("x"));
		Application.LoadLevel (0);
		levelLoad.unlock = 1;
		Program.Build (1);
		Engine.Frame (0.25f);
		// The scene and unlock were both reset, so a 3 here can only come from prefs read at
		// start.
		Assert.Equal (3, levelLoad.unlock);
	}

	[Fact]
	public void J11LabelsBoardAndDecorationFitTheScreen () {
		Program.Build (2);
		Engine.Frame (0.5f);
		Assert.Equal (30, Program.Find ("title").guiText.fontSize);
		Assert.Equal (1.14f, Program.Find ("board").transform.localScale.x, 0.001f);
		// 45° is rotacjaKross's speed of 90 times the 0.5 s frame.
		Assert.Equal (45, Program.Find ("kross").transform.eulerAngles.z, 0.001f);
	}
}
