// The start: a short program that plays the engine's part for the game's scripts. It builds the
// game's two scenes in code (their scene files are not part of this code), reads commands from
// standard input, one a line, and runs them through the engine's stand-in.
using System;
using System.Globalization;
using System.Linq;
using RacingGameKit;
using UnityEngine;

public static class Host
{
	static int column;

	static Host()
	{
		// Number already parses with the invariant culture, but the "0.###" formats in Format and
		// the float-to-string joins in Show and State follow the current culture, so this keeps a
		// dot as the decimal sign in every line printed.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Screen.width = 1280;
		Screen.height = 720;
		// Load refuses any other scene name and prints a line instead, so a request such as
		// "garage 3" shows up in the output as text rather than building anything.
		Application.levels = new[] { "new menu", "race" };
	}

	public static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		// Each command is echoed first, so the output reads as a transcript with every result
		// under the command that caused it.
		Console.WriteLine("> " + line);
		// Words are split on single spaces, so a double space gives an empty word. An empty line
		// leaves words[0] as "" and falls to the default case.
		string[] words = line.Trim().Split(' ');
		string rest = string.Join(" ", words.Skip(1));
		try
		{
			switch (words[0])
			{
				case "scene": Load(rest); return;
				// Commands that return here either run their own frame (Press, Load, Frame) or
				// only set or read state. Commands that break instead run exactly one frame at the
				// end.
				case "tap": Rect r = Find(rest).guiTexture.GetScreenRect(); Press(r.x + r.width / 2, r.y + r.height / 2); return;
				case "tapat": Press(Number(words[1]), Number(words[2])); return;
				case "key": Input.key = rest; break;
				case "drag": Input.touchCount = 1; Input.touch = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(Number(words[1]), 0) }; break;
				case "axis": Input.vertical = Number(words[1]); break;
				// The last word is the message and all the words before it form the object name,
				// so names with spaces work, as in "send Main Camera Check1".
				case "send": Find(string.Join(" ", words.Skip(1).SkipLast(1))).SendMessage(words.Last()); return;
				case "score": MotorControl.score = int.Parse(words[1]); return;
				case "prefs": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); return;
				// Seconds become 30 frames per second, rounded. For example, 1.6 gives 48 frames
				// and 0.03 gives 1 frame (0.9 rounded), while 0.01 gives none.
				case "wait": for (int i = (int)Math.Round(Number(words[1]) * 30); i > 0; i--) Frame(); return;
				case "show": Show(Find(rest)); return;
				case "state": State(); return;
				default: throw new FormatException("no such command");
			}
			Frame();
		}
		catch (Exception e)
		{
			// Any failure, such as a missing argument, an unknown object or a bad number, is
			// printed as a line, so the read loop in Main goes on.
			Console.WriteLine("can't read \"" + line + "\": " + e.Message);
		}
	}

	// Builds the scene in place of the one loaded, and runs its first frame.
	static void Load(string scene)
	{
		if (!Application.levels.Contains(scene))
		{
			Console.WriteLine("scene " + scene + " is not part of this game's code");
			return;
		}
		Engine.Clear();
		// The column restarts with each scene, so GUI elements take the same screen x every time
		// the scene is built.
		column = 0;
		if (scene == "race")
			Race();
		else
			Menu();
		// The level name is set before the first frame, so scripts see the new name from their
		// first update.
		Application.loadedLevelName = scene;
		Frame();
	}

	static void Frame()
	{
		Engine.Frame(1 / 30f);
		string next = Application.requested;
		// The request is cleared before the load because Load runs a frame that may set a new
		// request. Otherwise the same scene would be loaded again and again.
		Application.requested = null;
		if (next != null)
			Load(next);
	}

	static void Press(float x, float y)
	{
		Input.mouseDown = true;
		Input.mousePosition = new Vector3(x, y, 0);
		Frame();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object named " + name);
	}

	// Each GUI element has a small blank texture in a column of its own, so that none overlap.
	static void Gui(string names)
	{
		foreach (string name in names.Split(','))
		{
			GameObject o = new GameObject(name);
			// Each element gets 1/30 of the width. At 1280 pixels that is about 42.7 pixels a
			// column, so the 24-pixel insets never touch. The race builds 28 elements, which still
			// fit under x = 1.
			o.transform.position = new Vector3((column++ + 0.5f) / 30, 0.5f, 0);
			// With the scale at zero, the element's size on screen comes from its pixel inset
			// alone.
			o.transform.localScale = new Vector3(0, 0, 1);
			GUITexture texture = o.AddComponent<GUITexture>();
			texture.texture = new Texture { name = "blank" };
			texture.pixelInset = new Rect(-12, -12, 24, 24);
		}
	}

	static GameObject Place(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static void Menu()
	{
		Gui("L1,L2,L3,L4,L5,L6,L7,L8,L9,L10,lbox,lMOREGAMES,back,sett,content,off,moref,fb");
		LevelSelect levels = new GameObject("LevelSelect").AddComponent<LevelSelect>();
		levels.swipecontrol = Place("swipe strip", -0.5f, 0);
		levels.speed = 0.1f;
		Msettings settings = new GameObject("Settings").AddComponent<Msettings>();
		settings.on = new Texture { name = "on" };
		settings.off1 = new Texture { name = "off1" };
		settings.Menu = Place("Menu", -1.5f, 0);
		settings.Menu.AddComponent<mynewmeu>();
		settings.lsettings = Place("lsettings", 0, 0);
		settings.mtitle = Place("mtitle", 0, 1.2f);
		new GameObject("ScaleController").AddComponent<ScaleController>().target = new GameObject("Background").transform;
	}

	static void Race()
	{
		Gui("pause,CLOSE,HOME,more gam,PAUSE,REPLAY,SPEED,Achievements,Bg,Buttonbar,Fb,Leaderboard,Levelstatus,Logo,Moregames,Next,Replay,Screenpage,Star,Timebar,failedbg,ftimebar,flogo,fbuttonbar,fmoregames,fscreenpage,fretry,fstar");
		Mycamera camera = new GameObject("Main Camera").AddComponent<Mycamera>();
		camera.AirEffect = new GameObject("AirEffect");
		// This line needs a Race_Camera to be on the camera object once Mycamera is added; if none
		// is there, the line throws and the rest of the race scene is not built.
		camera.GetComponent<Race_Camera>().target = new GameObject("_CameraTarget").transform;
		Place("Pausemenu", 2, 0.5f);
		// The scripts and tests find these objects by name, so "Root" must stay a child of
		// "ragdoll(Clone)".
		new GameObject("Root").transform.parent = new GameObject("ragdoll(Clone)").transform;
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<MotorControl>();
		player.AddComponent<MotorGUI>();
		player.AddComponent<AudioSource>();
		new GameObject("FINISH").AddComponent<AudioSource>();
		new GameObject("_RaceManager");
		new GameObject("RaceUIMobileSample").AddComponent<RaceUIMobileSample>();
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		new GameObject("GSConfig").AddComponent<GSConfig>();

		Inlevelrank results = new GameObject("Results").AddComponent<Inlevelrank>();
		results.Levelcomp = new GameObject("Levelcomp");
		results.Levelfail = new GameObject("Levelfail");
		results.lscore = new GameObject("lscore").AddComponent<GUIText>();
		results.ltime = new GameObject("ltime").AddComponent<GUIText>();
		results.fscore = new GameObject("fscore").AddComponent<GUIText>();
		results.ftime = new GameObject("ftime").AddComponent<GUIText>();
		results.four = new Texture { name = "four" };
		results.five = new Texture { name = "five" };
		results.nextno = 3;

		RotationController spinner = new GameObject("Spinner").AddComponent<RotationController>();
		spinner.myRotationSpeed = 90;
		GameObject turntable = new GameObject("Turntable");
		turntable.transform.localRotation = Quaternion.Euler(0, 180, 0);
		RotationController turner = new GameObject("Turner").AddComponent<RotationController>();
		turner.myRotationObject = 1;
		turner.myRotationSpeed = 90;
		turner.transform.parent = turntable.transform;
		turner.transform.localRotation = Quaternion.Euler(0, 90, 0);
		new GameObject("Decals").AddComponent<DS_Decals>();
		new GameObject("SkinnedDecals").AddComponent<DS_SkinnedDecals>();
	}

	static string Format(Vector3 v)
	{
		return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", v.x, v.y, v.z);
	}

	static void Show(GameObject o)
	{
		Transform t = o.transform;
		Console.WriteLine(o.name + ": active " + o.activeInHierarchy + ", position " + Format(t.position) + ", scale " + Format(t.localScale) + ", rotation " + Format(t.eulerAngles));
		Console.WriteLine("  components: " + string.Join(", ", o.components.Select(c => c.GetType().Name)));
		Console.WriteLine("  children: " + string.Join(", ", Engine.objects.Where(c => c.transform.parent == t).Select(c => c.name)));
		GUITexture texture = o.guiTexture;
		// A missing component tests false, so each detail line is printed only for components the
		// object has.
		if (texture)
			Console.WriteLine("  texture " + texture.texture.name + ", enabled " + texture.enabled + ", inset " + texture.pixelInset.width + " x " + texture.pixelInset.height + ", alpha " + texture.color.a);
		GUIText text = o.GetComponent<GUIText>();
		if (text)
			Console.WriteLine("  text \"" + text.text + "\", font size " + text.fontSize);
		Race_Camera camera = o.GetComponent<Race_Camera>();
		if (camera)
			Console.WriteLine("  camera target " + camera.target.name + ", rotation damping " + camera.GameCameraSettings.RotationDamping + ", dynamic FOV " + camera.DynamicFOVSettings.Enabled);
		AudioSource audio = o.audio;
		if (audio)
			Console.WriteLine("  audio enabled " + audio.enabled);
	}

	static void State()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", currentLevel " + PlayerPrefs.GetInt("currentLevel"));
		Console.WriteLine("levelselected " + BikeSelection.levelselected + ", LevelNum " + mynewmeu.LevelNum + ", levelstoopen " + mynewmeu.levelstoopen + ", numbers " + mynewmeu.numbers + ", mute1 " + mute.mute1 + ", isSignG " + GSConfig.isSignG);
		Console.WriteLine("score " + MotorControl.score + ", totalscore " + MotorControl.totalscore + ", race time " + RaceUIMobileSample.time);
	}
}
