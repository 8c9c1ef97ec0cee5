// The start: builds in code what each scene holds, as Unity's scenes are not in the source, and plays.
using System;
using UnityEngine;
using com.microeyes.admob;

public class Program {

	/// <summary>
	/// Plays a scripted session: opens the stage from the menu, flies until the bee is gone,
	/// retries from the game-over label, turns the bee once and flies again, then waits for level 1
	/// and holds Escape until the game quits.
	/// </summary>
	public static void Main () {
		// LoadLevel only sets the level number and empties the scene, so the first pass of Frames
		// finds it empty and builds level 1.
		Application.LoadLevel (1);
		Frames (2);
		Tap ("stage 1");
		Fly ();
		Frames (2);
		// The game-over label is reachable only as a copy, since its template is out of the scene;
		// Instantiate keeps the template's name, so Find still matches "game over".
		Tap ("game over");
		Frames (1);
		Tap ("controller");
		Fly ();
		while (Application.loadedLevel != 1)
			Frames (1);
		Frames (2);
		// From here on Input.GetKey(KeyCode.Escape) is true on every frame, until the loop sees
		// Application.quitting.
		Input.held = KeyCode.Escape;
		while (!Application.quitting)
			Frames (1);
	}

	/// <summary>
	/// Adds a level's objects to whatever the scene holds: level 1 gets the menu, any other number
	/// the single stage. Frames calls it only on an empty scene.
	/// </summary>
	public static void Build (int level) {
		new GameObject ("progress").AddComponent<zachowanie> ();
		if (level == 1) {
			var ads = new GameObject ("ads");
			ads.AddComponent<AdmobTestUI1> ();
			ads.AddComponent<AdmobTestUIBan> ();
			new GameObject ("cover").AddComponent<destroyZaslona> ().etap = 2;
			new GameObject ("cover").AddComponent<destroyZaslona> ().etap = 3;
			new GameObject ("stage 1").AddComponent<levelLoad> ().poziom = 2;
			new GameObject ("quit").AddComponent<quit> ();
			return;
		}
		var bee = new GameObject ("bee");
		bee.transform.position = new Vector3 (0, -4, 0);
		var move = bee.AddComponent<beeMove> ();
		move.beeSpeed = 1;
		move.poziom = 1;
		move.sukces = 2;
		// Label(…, false) makes a template that is taken out of the scene, so it gets no frames
		// and no Awake; components added to it afterwards are woken only in copies made by
		// Instantiate.
		move.prefab = Label ("flower effect", false);
		move.prefab1 = Label ("game over", false);
		move.prefab1.AddComponent<menuSwitch> ().poziom = 1;
		move.prefab2 = Label ("explosion", false);
		move.prefab3 = Label ("stage complete", false);
		move.prefab3.AddComponent<lvlComlpete> ();
		new GameObject ("controller").AddComponent<beeController> ().prefab = bee;
		Label ("flowers", true).AddComponent<flowersCount> ().flowersNeed = 2;
		var time = Label ("time", true);
		time.AddComponent<AudioSource> ();
		var countdown = time.AddComponent<gameTime> ();
		countdown.c = 15;
		countdown.impact = new AudioClip { name = "impact" };
		Label ("title", true).AddComponent<fontSkala> ();
		new GameObject ("board").AddComponent<tableSkale> ();
		new GameObject ("kross").AddComponent<rotacjaKross> ().speed = 90;
		var mob = Thing ("mob", "Mob", 0, 0).AddComponent<mobekMove> ();
		mob.speedY = mob.frameRate = 0.5f;
		mob.xMin = mob.yMin = -1;
		mob.xMax = 1;
		mob.yMax = 2;
		Thing ("flower", "Flower", 2, -2);
		Thing ("flower", "Flower", 4, 0);
		Thing ("finish", "Finish", 6, 2);
	}

	public static GameObject Find (string name) {
		// Gives the first object in scene order with that name, or null. With duplicates such as
		// the two flowers, the one built earlier wins.
		return Engine.scene.Find (go => go.name == name);
	}

	static GameObject Label (string name, bool inScene) {
		var go = new GameObject (name);
		if (!inScene)
			Engine.scene.Remove (go);
		go.AddComponent<GUIText> ().text = name;
		go.guiText.fontSize = 20;
		return go;
	}

	/// <summary>
	/// The Collider2D is what makes Frames test this object for contact with the bee.
	/// </summary>
	static GameObject Thing (string name, string tag, float x, float y) {
		var go = new GameObject (name) { tag = tag };
		go.transform.position = new Vector3 (x, y, 0);
		go.AddComponent<Collider2D> ();
		return go;
	}

	static void Tap (string name) {
		Console.WriteLine ("tap " + name);
		Find (name).SendMessage ("OnMouseDown");
	}

	/// <summary>
	/// Also ends when a load empties the scene during a frame, because the rebuild happens only at
	/// the start of the next Frames call.
	/// </summary>
	static void Fly () {
		do
			Frames (1);
		while (Find ("bee") != null);
	}

	static void Frames (int n) {
		for (int i = 0; i < n; i++) {
			// Rebuilding before the engine step lets a LoadLevel issued during a frame or a tap
			// take effect on the next step.
			if (Engine.scene.Count == 0)
				Build (Application.loadedLevel);
			Engine.Frame (0.25f);
			var bee = Find ("bee");
			// With no bee the origin stands in, but no contact is sent, since Contains(null) is
			// false.
			var b = bee == null ? new Vector3 () : bee.transform.position;
			var line = "scene " + Application.loadedLevel + ", unlocked " + levelLoad.unlock + ":";
			foreach (var go in Engine.scene.ToArray ()) {
				var p = go.transform.position;
				// Contact is a Manhattan distance under 0.5: a bee at (1.8, -2.1) and the flower
				// at (2, -2) give 0.2 + 0.1 = 0.3. Contains is checked per object because a
				// trigger can remove the bee partway through the loop.
				if (Engine.scene.Contains (bee) && go.GetComponent<Collider2D> () != null && Math.Abs (p.x - b.x) + Math.Abs (p.y - b.y) < 0.5)
					bee.SendMessage ("OnTriggerEnter2D", go.GetComponent<Collider2D> ());
				if (go.guiText != null)
					line += " \"" + go.guiText.text + "\"";
				if (go.GetComponent<destroyZaslona> () != null)
					line += " cover " + go.GetComponent<destroyZaslona> ().etap;
				if (go == bee)
					line += string.Format (" bee ({0:0.00}, {1:0.00}) heading {2}", p.x, p.y, go.transform.eulerAngles.z);
				if (go.name == "ads")
					line += " ads loaded " + AdmobManager.Get<Ad> ("Interstitial_1").IsLoaded + " " + AdmobManager.Get<Ad> ("banner_with_diff_unit_id").IsLoaded;
			}
			Console.WriteLine (line);
		}
	}
}
