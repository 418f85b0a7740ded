// The host plays each script in its scene as Unity would and prints what it did: objects
// 1 if active, 0 if not, - if destroyed.
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One line per scenario; the tests search these after Main has run once.
	/// </summary>
	public static List<string> Lines = new();

	// A new scene; each object field of the script gets an object.
	static T Scene<T>(string scene) where T : MonoBehaviour, new()
	{
		// Empties GameObject.scene but leaves Time's clock, its queued timers, Time.timeScale and
		// PlayerPrefs as they were, so these carry across scenarios.
		Application.LoadLevel(scene);
		new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
		var script = new GameObject(scene).AddComponent<T>();
		// Only public fields are filled; a component field gets a new object holding that
		// component, added by reflection since the type is known only at run time.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(UnityEngine.Object))))
			field.SetValue(script, field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(new GameObject(field.Name), null));
		return script;
	}

	static void Frame(MonoBehaviour script, KeyCode key = 0, int click = -1, int touches = 0)
	{
		Input.key = key;
		Input.mouseButton = click;
		// The mouse sits at the centre of the 800×480 screen, which ScreenPointToRay maps to the
		// camera's own x and y: (2·400 − 800)·5/480 = 0.
		Input.mousePosition = new(400, 240, 0);
		Input.touchCount = touches;
		script.gameObject.SendMessage("Update");
	}

	static string Seen(params object[] values) => string.Join(" ", values.Select(v => v switch { GameObject g => g ? g.activeSelf ? "1" : "0" : "-", bool b => b ? "1" : "0", _ => v })) + "; ";

	public static void Main()
	{
		var fire = Scene<FireParticles4>("test");
		fire.gameObject.AddComponent<J_EasyButtonTemplate>();
		fire.gameObject.AddComponent<J_EasyJoystickTemplate>();
		fire.gameObject.AddComponent<J_EasyTouchTemplate>();
		// Size 1 at z 300, so its front face lies 299.5 from the camera at the origin.
		new GameObject("far").AddComponent<BoxCollider>().transform.position = new(0, 0, 300);
		Frame(fire, click: 1);
		Frame(fire, click: 0);
		int objects = GameObject.scene.Count;
		// Front face at 99.5, nearer than the far box, so a long enough ray hits here first, at
		// (0, 0, 99.5).
		new GameObject("near").AddComponent<BoxCollider>().transform.position = new(0, 0, 100);
		Frame(fire, click: 0);
		var effect = GameObject.scene.Last();
		// Runs every timer due within 12 s, so Seen gives - if that object's Destroy fell inside
		// it.
		Time.Advance(12);
		Lines.Add("Fire: " + Seen(objects, effect.name, effect.transform.position, effect));

		var seen = "";
		for (int type = 1; type <= 3; type++)
		{
			var b = Scene<bord>("test");
			b.type = type;
			b.gameObject.SendMessage("Start");
			seen += Seen(b.transform.position);
		}
		Lines.Add("bord: " + seen);

		foreach (int attempt in new[] { 0, 3 })
		{
			// PlayerPrefs outlive LoadLevel, so attempt 3 still sees what attempt 0 saved.
			PlayerPrefs.SetInt("Attempt", attempt);
			var t = Scene<TutorialHandler>("Tutorial");
			// Each step reads this Renderer's alpha, so without one that read would throw.
			t.joystickTip.AddComponent<Renderer>();
			t.lineTip.SetActive(false);
			t.enemyGroupRight.SetActive(false);
			var scoring = t.gui.AddComponent<Scoring>();
			t.gameObject.SendMessage("Start");
			seen = "";
			// Touch count, kills, then seconds advanced after the frame; 10 s in all.
			foreach (var (touches, kills, seconds) in new[] { (1, 3, 0.5f), (0, 3, 2.5f), (0, 3, 1.5f), (0, 3, 0.5f), (1, 3, 5), (0, 4, 0), (0, 4, 0) })
			{
				t.enemyGroupLeft.SetActive(false);
				t.levelCompleted.SetActive(false);
				scoring.kills = kills;
				Frame(t, touches: touches);
				Time.Advance(seconds);
				seen += Seen(t.joystickTip.GetComponent<Renderer>().alpha, t.joystickAnimation, t.lineTip, t.enemyGroupLeft, t.joystick, t.levelCompleted);
			}
			Lines.Add($"Tutorial, Attempt {attempt}: " + seen + Seen(PlayerPrefs.GetInt("Attempt"), PlayerPrefs.GetString("TutorialCompleted"), t.enemyGroupRight));
		}

		var yes = Scene<Yes>("Home");
		yes.homeButton.SetActive(false);
		yes.gameObject.SendMessage("Start");
		seen = "";
		for (int click = 1; click <= 2; click++)
		{
			yes.gameObject.SendMessage("OnClick");
			seen += Seen(yes.rateText.text, yes.no, yes.gameObject, yes.homeButton, PlayerPrefs.GetString("Rated"));
		}
		// Shows the last URL opened over both clicks, or nothing if none was.
		Lines.Add("Rate: " + seen + Application.openedURL);

		seen = "";
		foreach (var (scene, key) in new[] { ("test", KeyCode.Return), ("Gameover", KeyCode.Escape), ("test", KeyCode.Escape), ("Tutorial", KeyCode.Space), ("Home", KeyCode.Space) })
		{
			var s = Scene<gamesetup>(scene);
			s.pausePanel.SetActive(false);
			s.joystick.AddComponent<EasyJoystick>();
			s.gameObject.SendMessage("Start");
			if (key == KeyCode.Return)
				Lines.Add("Walls: " + string.Concat(new[] { s.leftWall, s.rightWall, s.topWall, s.bottomWall }.Select(w => Seen(w.size, w.center))));
			Frame(s, key);
			// timeScale and quitRequested are never reset here, so an entry can show a value an
			// earlier one set.
			seen += Seen(Time.timeScale, s.joystick.GetComponent<EasyJoystick>().enable, s.pausePanel, Application.quitRequested, Application.loadedLevelName);
		}
		Lines.Add("Keys: " + seen);
		Lines.ForEach(Console.WriteLine);
	}
}
