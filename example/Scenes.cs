// The scenes, built as the editor would: objects and prototypes under the names the scripts look
// up, their fields set, hidden menus hidden with input off. Placeholder sprites have a size and no art.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Clearing first lets Register run again on a later start without repeating names in
	/// buildOrder. Scene indices follow the order of the Add calls: Intro 0, LoadingTraining 1,
	/// LoadingSurvival 2, Training 3, Survival 4, GameMenu 5, Sound 6, Shop 7. Host.Start loads
	/// buildOrder[0], so Intro is the first scene.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.buildOrder.Clear();
		Add("Intro", Intro);
		Add("LoadingTraining", () => new GameObject("LoadingTraining").AddComponent<LoadingTraining>());
		Add("LoadingSurvival", () => new GameObject("LoadSurvival").AddComponent<LoadSurvival>());
		Add("Training", Training);
		Add("Survival", Survival);
		Add("GameMenu", GameMenu);
		Add("Sound", Sound);
		Add("Shop", () =>
		{
			new GameObject("ShopManager").AddComponent<ShopManager>();
			Sprite("Back", -540, -300, 150, 80).gameObject.AddComponent<Play>().level = 0;
		});
	}

	static void Add(string name, System.Action build)
	{
		// A repeated name replaces the builder but is appended to buildOrder a second time.
		Engine.scenes[name] = build;
		Engine.buildOrder.Add(name);
	}

	public static OTSprite Sprite(string name, float x, float y, float width, float height, int depth = 0)
	{
		// A live scene object, unlike Prototype, which OT keeps only as a source for copies.
		return Place(new GameObject(name).AddComponent<OTSprite>(), x, y, width, height, depth);
	}

	public static OTSprite Prototype(string name, float x, float y, float width, float height, int depth = 0)
	{
		// Public and serialized fields set on a prototype here are carried to each copy, because
		// OT.CreateObject copies them. For example, a Zombie's Movement set here reaches every
		// zombie made from it.
		return Place(OT.Prototype(name).GetComponent<OTSprite>(), x, y, width, height, depth);
	}

	static OTSprite Place(OTSprite sprite, float x, float y, float width, float height, int depth)
	{
		// z holds the depth, because OTSprite.depth reads transform z. Size is stored in
		// localScale, so width and height are world units.
		sprite.transform.position = new Vector3(x, y, depth);
		sprite.size = new Vector2(width, height);
		return sprite;
	}

	static OTSprite Hidden(OTSprite sprite)
	{
		// A hidden sprite is neither drawn nor touchable: OT.Clicked needs registerInput, so a
		// hidden button under the pointer still does not fire.
		sprite.GetComponent<Renderer>().enabled = false;
		sprite.registerInput = false;
		return sprite;
	}

	static T Add<T>(OTSprite sprite) where T : Component, new()
	{
		return sprite.gameObject.AddComponent<T>();
	}

	static void Intro()
	{
		new GameObject("IntroManager").AddComponent<IntroManager>();
		new OTSound("Intro").Loop();
		// Covers the whole 1280 x 720 view, centred at the origin.
		OTSprite background = Sprite("Background", 0, 0, 1280, 720);
		Add<SpriteScreenInfo>(background).RefSize = new Vector2(1280, 720);
		new GameObject("Intro").AddComponent<Intro>().Background = background;
		OTSprite leaderboard = Sprite("Leaderboard", 0, 0, 100, 100);
		SpriteScreenInfo info = Add<SpriteScreenInfo>(leaderboard);
		info.AutoSetup = true;
		info.RefPos = new Vector2(1040, 600);
		info.RefSize = new Vector2(160, 80);
		info.AutoSetupDepth = Depths.Depth.Depth0;
		Add<LeaderboardOpener>(leaderboard);
	}

	static void GameMenu()
	{
		// Coordinates are world units with (0, 0) at the view's centre. With the view at 0,
		// Host.PixelOf puts Survival at pixel (640, 460) and Back at (100, 60).
		Add<PlayFaraAnimatie>(Sprite("Survival", 0, 100, 300, 100)).level = 2;
		Add<PlayFaraAnimatie>(Sprite("Training", 0, -50, 300, 100)).level = 1;
		Add<Play>(Sprite("Back", -540, -300, 150, 80)).level = 0;
	}

	static void Sound()
	{
		Sprite("LeftPositioner", -200, 0, 10, 10);
		Sprite("RightPositioner", 200, 0, 10, 10);
		Sprite("Linie1", 0, 100, 400, 10);
		Sprite("Linie2", 0, -50, 400, 10);
		// Skulls start on RightPositioner's x of 200. DragSkull.setLevel then gives (200 - (-200))
		// / 400 = 1, unless a saved x under the skull's name moves the skull first.
		Add<DragSkull>(Sprite("Skull1", 200, 100, 60, 60, -1));
		Add<DragSkull>(Sprite("Skull2", 200, -50, 60, 60, -1));
		Add<OkSound>(Sprite("Ok", 0, -250, 150, 80));
		Add<Play>(Sprite("Back", -540, -300, 150, 80)).level = 0;
	}

	static void Digits()
	{
		// One prototype per numeral, named "0" to "9".
		for (int i = 0; i < 10; i++)
			Prototype(i.ToString(), 0, 0, 30, 45, -2);
	}

	static ScoreOnHUDManager ScoreSign()
	{
		// The sign carries the manager and is also its background.
		OTSprite sign = Sprite("ScoreSign", 400, 320, 200, 50, 1);
		ScoreOnHUDManager manager = Add<ScoreOnHUDManager>(sign);
		manager.ScoreBackground = sign;
		manager.Tint = new Color(1, 1, 1);
		return manager;
	}

	static void PauseMenu(int replayLevel)
	{
		Add<PauseGame>(Sprite("Pause", 600, 320, 60, 60, -1));
		// Only the Pause button starts shown and touchable; the panel and its buttons start
		// hidden. replayLevel goes to the Replay button: 1 in Training, 2 in Survival.
		Hidden(Sprite("Menu", 0, 0, 700, 600, -3));
		Hidden(Sprite("PauseTitle", 0, 220, 400, 80, -4));
		Add<PlayFaraAnimatie>(Hidden(Sprite("Replay", 0, 120, 250, 70, -4))).level = replayLevel;
		Add<ResumeGame>(Hidden(Sprite("Resume", 0, -250, 250, 70, -4)));
	}

	static void Training()
	{
		Sprite("Sina1", 0, -60, 1200, 20, 6);
		for (int i = 1; i <= 6; i++)
		{
			bool moving = i <= 3;
			// Targets 1 to 3 move on the row at y 0, with x = (i - 2) * 350, giving -350, 0 and
			// 350. Targets 4 to 6 stand at y -250, with x = (i - 5) * 350, giving the same three
			// columns, and rise from the ground.
			OTSprite sprite = Sprite("Tinta" + i, (i - 2 - (moving ? 0 : 3)) * 350, moving ? 0 : -250, 80, moving ? 80 : 120, moving ? 5 : 9);
			Tinta tinta = Add<Tinta>(sprite);
			tinta.Movement = moving ? MovementType.Horizontal : MovementType.StandingStill;
			tinta.Appearance = moving ? AppearanceType.Simple : AppearanceType.FromUnderground;
			tinta.visible = true;
			Add<AnimatedTextureExtendedUV>(sprite);
		}
		new GameObject("TrainingLevel").AddComponent<TrainingLevel>();
		// ScoreSign is made before any Start runs, so EndTrainig.Start can show 20 - kills on it.
		new GameObject("EndTrainig").AddComponent<EndTrainig>().scoreManager = ScoreSign();
		Digits();
		PauseMenu(1);
	}

	static readonly string[] arme = { "A_Colt45", "A_DesertEagle", "A_Shotgun", "A_Ak-47", "A_M-16", "A_Desintegrator" };
	/// <summary>
	/// armeDamage and armeClip run parallel to arme by index, so all three need the same length.
	/// A_Shotgun, for example, gets damage 10 and clip 2.
	/// </summary>
	static readonly int[] armeDamage = { 4, 5, 10, 7, 8, 10 };
	static readonly int[] armeClip = { 6, 7, 2, 30, 30, 10 };
	static readonly string[] automate = { "A_Mp5", "A_Uzi", "A_Sterling", "A_Minigun" };
	static readonly string[] shapes = { "S_DesertEagle", "S_Shotgun", "S_Mp5", "S_Uzi", "S_Ak-47", "S_M-16", "S_Sterling", "S_Desintegrator", "S_MiniGun" };
	/// <summary>
	/// Nine locks, one per entry of shapes, and all but one of those share a weapon with a lock
	/// name.
	/// </summary>
	static readonly string[] locks = { "lockDesert", "lockShotgun", "lockMp5", "lockUzi", "lockAk-47", "lockM-16", "lockSterling", "lockDesintegrator", "lockMinigun" };

	static Zombie ZombiePrototype(string name, float x, float y, float width, float height, int depth, MovementType movement, AppearanceType appearance)
	{
		Zombie zombie = Add<Zombie>(Prototype(name, x, y, width, height, depth));
		zombie.Movement = movement;
		zombie.Appearance = appearance;
		return zombie;
	}

	static void Survival()
	{
		// HUD
		Add<KeepInTheMiddle>(Sprite("HUD", 0, 320, 1280, 80, 2));
		Sprite("gun", -580, 320, 80, 50, 1);
		Add<InvisibleInPause>(Sprite("Ceas", -120, 320, 50, 50, 1));
		Add<TimeLeftBar>(Sprite("TimeBack", 50, 320, 200, 20, 1));
		Add<LeftMove>(Sprite("leftClick", -580, -250, 100, 100, -2));
		Add<RightMove>(Sprite("rightClick", 580, -250, 100, 100, -2));
		// An off-screen 10 x 10 sprite that carries Player and that the health bar reads through
		// _sprite.
		OTSprite player = Sprite("Player", -700, 500, 10, 10);
		Add<Player>(player);
		OTSprite healthBar = Sprite("HealthBar", -400, 320, 150, 30, 1);
		HealthBar bar = Add<HealthBar>(healthBar);
		bar.selector = 1;
		bar._sprite = player;
		Add<AnimatedTextureExtendedUV>(healthBar);
		Sprite("HealthSign", -500, 320, 50, 50, 1);
		ScoreOnHUDManager scoreManager = ScoreSign();
		Sprite("Score", 280, 320, 80, 40, 1);
		Add<SeeGuns>(Sprite("SeeGuns", -250, 320, 60, 60, 0));
		Add<top>(Sprite("top", 0, 350, 1280, 20, -6));
		Add<Clipire>(Sprite("Clipire", 540, 150, 60, 60, -1));
		Add<ClipireCentrala>(Sprite("ClipireCentrala", 0, 200, 60, 60, -1));
		Add<ClipireDreapta>(Sprite("ClipireDreapta", 540, 0, 60, 60, -1));
		Add<ClipireStanga>(Sprite("ClipireStanga", -540, 0, 60, 60, -1));
		new GameObject("Camera").AddComponent<CamMover>();
		GameObject scor = new GameObject("Scor");
		Text text = scor.AddComponent<Text>();
		// The same Text is the canvas's highscore and, below, the Game prototype's Scor.
		scor.AddComponent<ScoreSurvivalCanvas>().highscore = text;

		// Pause menu, with the quit question and the volume sliders
		PauseMenu(2);
		// Music and Sound stand at the view's x, their sliders to the right of it, one row each
		Add<ScrollMusic>(Hidden(Sprite("Music", 0, 40, 200, 70, -4)));
		Add<ScrollSound>(Hidden(Sprite("Sound", 0, -40, 200, 70, -4)));
		Add<WannaQuit>(Hidden(Sprite("Quit", 0, -120, 250, 70, -4)));
		Hidden(Sprite("AreYouSUre?", 0, 150, 400, 80, -4));
		Add<Quit>(Hidden(Sprite("Yes", -150, 0, 150, 70, -4)));
		Add<ContinuePlaying>(Hidden(Sprite("No", 150, 0, 150, 70, -4)));
		// These positioners reuse the Sound scene's names, so DragSkull.setLevel finds them with
		// GameObject.Find. Here the slider runs from x 0 to 300: a skull at 150 gives level 0.5,
		// and at its start of 300 it gives 1.
		Hidden(Sprite("LeftPositioner", 0, 0, 10, 10, -4));
		Hidden(Sprite("RightPositioner", 300, 0, 10, 10, -4));
		Hidden(Sprite("Linie1", 150, 40, 300, 10, -4));
		Hidden(Sprite("Linie2", 150, -40, 300, 10, -4));
		Add<DragSkullInGame>(Hidden(Sprite("Skull1", 300, 40, 40, 40, -5)));
		Add<DragSkullInGame>(Hidden(Sprite("Skull2", 300, -40, 40, 40, -5)));

		// Next-wave menu
		OTSprite submit = Hidden(Sprite("SubmitScore", -200, -150, 180, 70, -4));
		// Each submit button holds its own LeaderboardManager, which is given its own sprite as
		// the button.
		Add<LeaderboardManager>(submit).SubmitScoreButton = submit;
		Add<PlayFaraAnimatie>(Hidden(Sprite("ReturnToMenu", 0, -150, 180, 70, -4))).level = 0;
		Hidden(Sprite("PrepareForNextWave", 0, 150, 500, 80, -4));
		Add<ActivateNextWave>(Hidden(Sprite("Next", 200, -150, 180, 70, -4)));

		// Game-over menu, made after GameOver so that a button's restored time scale stands
		new GameObject("GameOver").AddComponent<GameOver>();
		OTSprite submit2 = Hidden(Sprite("SubmitScore2", -200, -150, 180, 70, -4));
		Add<LeaderboardManager>(submit2).SubmitScoreButton = submit2;
		Add<PlayFaraAnimatie>(Hidden(Sprite("GoToMainMenu", 0, -150, 180, 70, -4))).level = 0;
		Add<PlayFaraAnimatie>(Hidden(Sprite("Replay2", 200, -150, 180, 70, -4))).level = 2;
		Hidden(Sprite("Fail", 0, 150, 500, 80, -4));

		// Gun table
		Hidden(Sprite("gunTable", 0, 0, 1000, 560, -7));
		// The close button keeps its input: SeeGuns only shows it.
		OTSprite exitTable = Sprite("exitTable", 460, 240, 60, 60, -8);
		exitTable.GetComponent<Renderer>().enabled = false;
		Add<ExitTable>(exitTable);
		// Both scripts react to the same touch: ExitTable hides the table and the locks, and
		// ResumeGame restores the play.
		Add<ResumeGame>(exitTable);
		for (int i = 0; i < locks.Length; i++)
			Hidden(Sprite(locks[i], -400 + (i % 3) * 400, 150 - (i / 3) * 150, 60, 60, -8));

		// The play
		new GameObject("KillingControl").AddComponent<KillingControl>().scoreManager = scoreManager;
		new GameObject("StartGame").AddComponent<StartGame>();
		new GameObject("ShapeControler").AddComponent<ShapeControler>();
		// The spawners are hidden 1 x 1 sprites far below the view. ActivateNextWave finds them by
		// these names to switch spawning on.
		Add<Spawner>(Hidden(Sprite("Spawner", 0, -1000, 1, 1)));
		Add<SpawnerJumatati>(Hidden(Sprite("SpawnerJumatati", 0, -1000, 1, 1)));
		Add<SpawnerOameni>(Hidden(Sprite("SpawnerOameni", 0, -1000, 1, 1)));
		// Placed far beyond the starting view's edges at x -640 and 640.
		Sprite("Casadr", 1900, -100, 100, 400, 20);
		Sprite("blocst", -1900, -100, 100, 400, 20);
		Add<Cladire>(Sprite("Cladire", -900, -60, 400, 300, 12));

		// Prototypes
		Game game = Add<Game>(Hidden(Prototype("Game", 0, -1000, 1, 1)));
		game.indexLevel = 1;
		game.scoreManager = scoreManager;
		game.Scor = text;
		for (int i = 0; i < arme.Length; i++)
		{
			OTSprite gun = Prototype(arme[i], 0, -280, 200, 120, -1);
			Arma arma = Add<Arma>(gun);
			arma.damage = armeDamage[i];
			arma.guns = armeClip[i];
			arma.shootingRate = 1.2f;
			Add<AnimatedTextureExtendedUV>(gun);
			Add<MovingAlongCamera>(gun);
		}
		for (int i = 0; i < automate.Length; i++)
		{
			OTSprite gun = Prototype(automate[i], 0, -280, 200, 120, -1);
			ArmaAutomata arma = Add<ArmaAutomata>(gun);
			// These use integer division: damage is 3 for Mp5 and Uzi and 4 for Sterling and
			// Minigun, and guns is 3, 4, 5 and 6 in list order.
			arma.damage = 3 + i / 2;
			arma.guns = 3 + i;
			arma.reloadTime = 2;
			Add<AnimatedTextureExtendedUV>(gun);
			Add<MovingAlongCamera>(gun);
		}
		for (int i = 1; i <= 15; i++)
			ZombiePrototype("ZombieSurvival" + i, 0, -120, 60, 120, 16, MovementType.Horizontal, AppearanceType.Simple);
		foreach (string colour in new[] { "Verde", "Mov", "Albastru" })
			for (int slot = 1; slot <= 7; slot++)
				ZombiePrototype("ZombieStatic" + colour + slot, (slot - 4) * 350, -300, 70, 100, 12, MovementType.StandingStill, AppearanceType.FromUnderground).posNr = slot;
		for (int i = 1; i <= 3; i++)
			ZombiePrototype("ZombieFata" + i, 0, -200, 150, 300, 1, MovementType.StandingStill, AppearanceType.Simple).gameObject.AddComponent<Attacker>();
		for (int i = 1; i <= 4; i++)
			Add<Om>(Prototype("Om" + i, 0, -130, 50, 110, 14)).Movement = MovementType.Horizontal;
		foreach (string effect in new[] { "SplashZombie", "SplashOm", "PuffAnimation" })
		{
			OTSprite sprite = Prototype(effect, 0, 0, 1, 1);
			Add<OTAnimation>(sprite);
			// Effect prototypes, each paired with KillAfterAnimation.
			Add<KillAfterAnimation>(sprite);
		}
		Prototype("ShapePoz", -200, 320, 100, 50, 0);
		foreach (string shape in shapes)
		{
			OTSprite sprite = Prototype(shape, 0, 0, 100, 50, 0);
			Add<Shape>(sprite);
			Add<ShapePositioner>(sprite);
			Add<AnimatedTextureExtendedUV>(sprite);
		}
		// The digits are registered again here, as in Training, since prototypes belong to the
		// scene being built.
		Digits();
	}
}
