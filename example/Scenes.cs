/*
 * Builds each scene's objects in code after Host.Reset has dropped the previous ones. Every scene
 * first gets a "Startup" object carrying GameDataManager, and the named builder then adds objects,
 * game scripts and their public fields. Scripts are wired by reference to the panels, cameras,
 * positions and textures they act on, and objects carry the names that commands and lookups use.
 * The helpers create an object, a texture that has only a name, a renderer, a GUI texture or a GUI
 * text. No script code runs here except Board's direct call; Awake and Start wait for the first
 * Host.Frame.
 */
using UnityEngine;

/// <summary>
/// The scenes' data, built in code as Unity would load it from the scene files: each object with
/// its name, components, public fields and place in the hierarchy.
/// </summary>
public static class Scenes
{
	public static readonly string[] Names = { "menu", "pages", "slides", "game", "board" };

	/// <summary>Drops the last scene and builds the named one; false for an unknown name.</summary>
	public static bool Load(string scene, params string[] args)
	{
		// Reset comes first so that objects and coroutines from a previous scene leave Host's
		// lists before new ones are added.
		Host.Reset();
		Make("Startup").AddComponent<GameDataManager>();
		switch (scene)
		{
			case "menu": Menu(); return true;
			case "pages": Pages(); return true;
			case "slides": Slides(); return true;
			case "game": Game(); return true;
			// int.Parse throws on a level or score that is not a number.
			case "board": Board(args[0], int.Parse(args[1]), int.Parse(args[2])); return true;
			default: return false;
		}
	}

	static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		// Setting the parent lists the child under it, and an inactive parent makes the child
		// inactive in the hierarchy even when its own flag is on.
		o.transform.parent = parent;
		o.SetActive(active);
		return o;
	}

	static Texture2D Art(string name)
	{
		// The name is all a texture carries, and it is what show prints.
		return new Texture2D { name = name };
	}

	static Renderer Shown(GameObject o, string texture, bool enabled = true)
	{
		Renderer renderer = o.AddComponent<Renderer>();
		renderer.material.mainTexture = Art(texture);
		renderer.enabled = enabled;
		return renderer;
	}

	static GUITexture Gui(GameObject o, float x, float y, float width, float height, bool enabled = true)
	{
		GUITexture gui = o.AddComponent<GUITexture>();
		gui.pixelInset = new Rect(x, y, width, height);
		// The GUI texture takes its object's name, so the report for TimeBTN reads "texture
		// TimeBTN".
		gui.texture = Art(o.name);
		gui.enabled = enabled;
		return gui;
	}

	static GUIText Label(string name, float x, float y, bool enabled = true)
	{
		GUIText text = Make(name).AddComponent<GUIText>();
		text.transform.position = new Vector3(x, y, 0);
		text.enabled = enabled;
		return text;
	}

	static void Menu()
	{
		GameObject menus = Make("MainMenus");
		Animation animation = menus.AddComponent<Animation>();
		// Eight clips, each one second long; the stub's Animation throws for a name it was not
		// given, so any clip a script plays must be in this list.
		foreach (string clip in new[] { "MM_Come", "MM_LoopA", "MM_LoopB", "MM_Left", "S_Come", "S_Left", "S_Back_M", "L_Back_S" })
		{
			animation.AddClip(clip, 1);
		}
		menus.AddComponent<MainMenu>();
		Make("PlayBTN").AddComponent<PlayBTN>();
		Make("BackToMain_BTN").AddComponent<BackToMain_BTN>();
		BackToWorlds_BTN back = Make("BackToWorlds_BTN").AddComponent<BackToWorlds_BTN>();
		back.Spring = Make("Spring");
		back.Summer = Make("Summer");
		back.Autumn = Make("Autumn");
		back.Winter = Make("Winter");
	}

	static GameObject Friend(string name)
	{
		GameObject friend = Make(name);
		friend.AddComponent<Animator>();
		// The friend's renderer starts hidden, and its Animator state stays null, shown as idle,
		// until something plays it.
		Shown(friend, name, false);
		friend.AddComponent<Friend_seq>();
		return friend;
	}

	static void Pages()
	{
		// The three camera stops lie 10 units apart on x, all at z -10.
		Vector3 main = new Vector3(0, 0, -10), campaign = new Vector3(-10, 0, -10), survival = new Vector3(10, 0, -10);
		GameObject camera = Make("Main Camera");
		camera.transform.position = main;
		MainMenuControler controler = Make("MenuControler").AddComponent<MainMenuControler>();
		controler._Camera = camera;
		controler.PagePos = new[] { main, campaign, survival };
		// One distance entry for each page position, all starting at zero.
		controler.PageDistanc = new float[3];
		controler.Friend_seq_Left = Friend("FriendLeft");
		controler.Friend_seq_Right = Friend("FriendRight");
		Make("CampaignBTN").AddComponent<CampaignBTN>().Posation = campaign;
		Make("SurvivalBTN").AddComponent<SurvivalBTN>().Posation = survival;
		Make("HomeBTN").AddComponent<CameraGoTo>().Posation = main;

		GameObject seasons = Make("Seasons");
		SeasonsBackBTN back = Make("SeasonsBackBTN").AddComponent<SeasonsBackBTN>();
		back.Seasons = seasons;
		// The levels backdrop and the close object both start inactive.
		back.ButtonsBack = Make("LevelsBack", null, false);
		back.CloseObject = Make("SeasonsClose", null, false);
		back.Posation = main;
		back.Buttons = new GameObject[4];
		string[] names = { "Spring", "Summer", "Autumn", "Winter" };
		for (int s = 1; s <= 4; s++)
		{
			GameObject season = Make(names[s - 1] + "BTN", seasons.transform);
			Shown(season, names[s - 1]);
			SeasonsBTN button = season.AddComponent<SeasonsBTN>();
			// Only Spring is the first season, and the limit grows by 10 per season: s = 3 gives
			// (3 - 1) * 10 + 1 = 21.
			button.FirstSeason = s == 1;
			button.SeasonLimit = (s - 1) * 10 + 1;
			button.LevelsNumber = s;
			button.LockTexture = Art("lock");
			button.Seasons = seasons;
			button.ButtonsBack = back.ButtonsBack;
			button.BackBTN = back.gameObject;
			// The season button and the back button share this one inactive panel through
			// button.Buttons and back.Buttons[s - 1].
			button.Buttons = back.Buttons[s - 1] = Make(names[s - 1] + "Levels", null, false);
			for (int level = 1; level <= 3; level++)
			{
				// Three level buttons per season, each with a "_Num" child, all inactive under the
				// inactive panel.
				GameObject levelButton = Make(names[s - 1] + "Level" + level, button.Buttons.transform, false);
				Make(levelButton.name + "_Num", levelButton.transform, false);
			}
		}

		for (int level = 1; level <= 3; level++)
		{
			GameObject o = Make("SurvivalLevel" + level);
			Shown(o, "survival level");
			Survival_Leves_BTN button = o.AddComponent<Survival_Leves_BTN>();
			button.Level_Number = level;
			button.Textur_OFF = Art("lock");
			button.Num1 = Make(o.name + "_Num1", o.transform);
			button.Num2 = Make(o.name + "_Num2", o.transform);
			Shown(button.Num1, "digit");
			// The second digit names the level, such as "digit 2", while the first digit is plain.
			Shown(button.Num2, "digit " + level);
			// Slot textures in order: two plain medals, a gold medal, a crown.
			string[] medals = { "medal", "medal", "gold medal", "crown" };
			GameObject[] slots = new GameObject[4];
			for (int m = 0; m < 4; m++)
			{
				slots[m] = Make(o.name + "_Medal" + (m + 1), o.transform);
				Shown(slots[m], medals[m]);
			}
			button.Medal1 = slots[0];
			button.Medal2 = slots[1];
			button.Medal3 = slots[2];
			button.Medal4 = slots[3];
		}
		Make("TrainingBTN").AddComponent<TrainingBTN>();
		Make("LevelLoader").AddComponent<LevelLoader>();
		Make("AdManager").AddComponent<AdManager>();
	}

	static void Slides()
	{
		Make("Main Camera").transform.position = new Vector3(0, 0, -10);
		Make("Shop").AddComponent<Shop>();
		Make("MainMenuHelp").AddComponent<MainMenuHelp>();
		Make("HelpBackMain").AddComponent<HelpBackMain>();
		Make("SurvivalBTN2").AddComponent<SurvivalBTN2>();
		Make("SurvivalBackBTN").AddComponent<SurvivalBackBTN>();
	}

	/// <summary>The level's bonus buttons in the 1438x900 layout; the level hands out one time and one tornado bonus.</summary>
	static void Game()
	{
		// These statics outlive Host.Reset, so each game scene sets them again.
		GameControler.BonusTime = 1;
		GameControler.BonusTornado = 1;
		GameControler.InMenu = false;
		GameControler.TimeBonusShow = false;
		Musmus.State = "run";
		Player.Tornado = false;
		GameObject time = Make("TimeBTN");
		// TimeBTN and TornadoBTN share one rect. At position 0 on a 1438x900 screen its centre is
		// (1375, 745), which lies on the screen, so Host counts both as pressable.
		Gui(time, 1330, 700, 90, 90);
		Label("TimeBTN_Num", 0.97f, 0.85f);
		time.AddComponent<BonusTimeBTN>();
		GameObject tornado = Make("TornadoBTN");
		Gui(tornado, 1330, 700, 90, 90);
		Label("TornadoBTN_Num", 0.97f, 0.85f);
		tornado.AddComponent<BonusTornadoBTN>();
		Gui(Make("FanBTN"), 1330, 597, 90, 90);
		Gui(Make("TurboBTN"), 20, 20, 120, 120);
		Gui(Make("FireBTN"), 1300, 20, 120, 120);
		GameObject sound = Make("SoundPlayer");
		sound.AddComponent<AudioSource>();
		SoundPlayer player = sound.AddComponent<SoundPlayer>();
		player.TimeClip = new AudioClip { name = "time bonus" };
		player.TurboClip = new AudioClip { name = "tornado" };
		GameObject background = Make("Background");
		Gui(background, 0, 0, 0, 0);
		background.AddComponent<GUI_Fullscreen>();
		GameObject pause = Make("PauseBTN");
		Gui(pause, 20, 800, 80, 80);
		pause.AddComponent<GUIScale>();
		GameObject score = Make("ScoreLabel");
		Gui(score, 0, 0, 200, 60);
		GUI_Pos pos = score.AddComponent<GUI_Pos>();
		pos.Reight_X = 100;
		pos.Reight_Y = -150;
	}

	static void Board(string mode, int level, int score)
	{
		GameObject board = Make("ScoreBoard");
		FB_Load load = board.AddComponent<FB_Load>();
		// A disabled script is skipped by Update and OnGUI and gets no Start, though Awake still
		// runs once its object is active.
		load.enabled = false;
		load.LoadingTexture = Art("spinner");
		load.playersNames = new GUIText[5];
		load.playersScore = new GUIText[5];
		load.playersPic = new GUITexture[5];
		for (int i = 0; i < 5; i++)
		{
			// Row i sits 0.1 lower than the one before: the labels run from y 0.7 down to 0.3, and
			// the pictures from 600 down to 240 in steps of 90.
			load.playersNames[i] = Label("Name" + (i + 1), 0.3f, 0.7f - i * 0.1f, false);
			load.playersScore[i] = Label("Score" + (i + 1), 0.6f, 0.7f - i * 0.1f, false);
			load.playersPic[i] = Gui(Make("Pic" + (i + 1)), 300, 600 - i * 90, 80, 80, false);
		}
		load.LoginBTN = Make("LoginBTN");
		// Disabled GUI textures cannot be pressed, so these buttons ignore clicks until they are
		// enabled.
		Gui(load.LoginBTN, 600, 400, 240, 80, false);
		load.LoginBTN.AddComponent<FB_Login>();
		load.ShareBTN = Make("ShareBTN");
		Gui(load.ShareBTN, 1000, 300, 160, 80, false);
		load.ShareBTN.AddComponent<FB_Share>();
		load.SendBTN = Make("SendBTN");
		Gui(load.SendBTN, 1000, 200, 160, 80, false);
		load.SendBTN.AddComponent<FB_Send>();
		GameObject invite = Make("InviteFreinds");
		Gui(invite, 1000, 100, 160, 80, false);
		invite.AddComponent<FB_Invite>();
		// This runs while the scene is built, before the first frame, so no script's Awake has run
		// yet.
		load.StartScoreBoardGUI(mode, level, score);
	}
}
