/*
 * Drives the game's components through World and Host to pin down their rules. Each test loads a
 * scene with World.Load or builds sprites by hand, advances time and input with Host.Frames, Wait,
 * Tap, Hold and Release, and then asserts on sprite state, sounds, static fields or PlayerPrefs.
 * Much of the game's state is static, so tests that play the game call World.Load first to reset
 * it. Test parallelization is turned off, so the tests run one at a time.
 */
using System;
using System.Linq;
using SimpleSpritePacker;
using UnityEngine;
using Xunit;

// The effects and helpers, then the rules and branches that the game rests on.
public class RuleTests
{
	[Fact]
	public void EffectsAndHelpers()
	{
		World.Load("Survival");
		GameObject parent = new GameObject("ArrowParent");
		OTSprite arrow = Scenes.Sprite("Arrow", 0, 0, 1, 1);
		arrow.transform.parent = parent.transform;
		arrow.gameObject.AddComponent<Arrow>().arrowColors = new[] { new Color(1, 0, 0) };
		OTSprite rotating = Scenes.Sprite("Rotating", 300, 0, 100, 100);
		bool finished = false;
		rotating.gameObject.AddComponent<RotationEffect>().Finished += () => finished = true;
		OTSprite enemy = Scenes.Sprite("Enemy", -300, 0, 100, 100);
		bool died = false;
		enemy.gameObject.AddComponent<Enemy>().Died += () => died = true;
		// The splash sprite is created but never placed or framed on its own; the later assertion
		// expects it to have left the world within the first 0.4 seconds.
		OTSprite splash = OT.CreateSprite("SplashZombie");
		Host.Frames(1);
		Assert.Equal(new Color(1, 0, 0), arrow.tintColor);
		Assert.InRange(arrow.alpha, 0.7f, 0.75f);
		// Tapping the rotating sprite's pixel starts its rotation, and tapping the enemy's pixel
		// kills it; World.Pixel maps the world point to the screen.
		Host.Tap(World.Pixel(300, 0));
		Assert.NotEqual(0f, rotating.rotation);
		Host.Tap(World.Pixel(-300, 0));
		Assert.True(died);
		// The 0.4 second wait is long enough for the rotation to come back to zero and raise
		// Finished.
		Host.Wait(0.4f);
		Assert.Equal(0f, rotating.rotation);
		Assert.True(finished);
		Assert.DoesNotContain(splash, World.All<OTSprite>());
		// The arrow's time is cumulative: at 1.1 s it is still near its full width of 1, at 1.4 s
		// it is under half, and after about 20 s its parent object is gone.
		Host.Wait(0.7f);
		Assert.InRange(arrow.size.x, 0.9f, 1f);
		Host.Wait(0.3f);
		Assert.True(arrow.size.x < 0.5f);
		Host.Wait(19);
		Assert.Null(GameObject.Find("ArrowParent"));
		TimeTarget target = new TimeTarget(1);
		// With deltaTime at 0.5 and a target of 1, two updates are not enough to reach the target
		// and the third is.
		Time.deltaTime = 0.5f;
		target.Update();
		target.Update();
		Assert.False(target.TargetReached());
		target.Update();
		Assert.True(target.TargetReached());
	}

	[Fact]
	public void MakersAndMovers()
	{
		World.Load("Shop");
		OT.Prototype("cube");
		new GameObject("App").AddComponent<App>();
		OTSprite mover = Scenes.Sprite("Mover", 0, 100, 1, 1);
		mover.gameObject.AddComponent<MoveToRight>();
		OTSprite agent = Scenes.Sprite("Agent", 0, 0, 1, 1);
		agent.gameObject.AddComponent<NavMeshAgent>();
		agent.gameObject.AddComponent<Agent>().destination = Scenes.Sprite("Destination", 0, 0, 1, 1, 100);
		// After 1.1 s App has produced two cubes, and the mover is at x 220, which is about 200
		// units per second.
		Host.Wait(1.1f);
		Assert.Equal(2, World.All<OTSprite>().Count(s => s.name == "cube"));
		Assert.Equal(220f, mover.position.x, 0);
		Assert.Equal(90f, agent.rotation, 1);
	}

	[Fact]
	public void SpriteInfoNamesSizesAndSorts()
	{
		// The name and comparison size come from the source texture or from the target sprite's
		// rect. With neither set, the name is empty and the size is zero. CompareTo is negative
		// here, so the 10x20 sprite sorts ahead of the 64x32 texture.
		Texture2D texture = new Texture2D { name = "tex", width = 64, height = 32 };
		UnityEngine.Sprite packed = new UnityEngine.Sprite { name = "packed", rect = new Rect(0, 0, 10, 20) };
		SPSpriteInfo fromTexture = new SPSpriteInfo { source = texture };
		SPSpriteInfo fromSprite = new SPSpriteInfo { targetSprite = packed };
		Assert.Equal("tex", fromTexture.name);
		Assert.Equal(new Vector2(64, 32), fromTexture.sizeForComparison);
		Assert.Equal("packed", fromSprite.name);
		Assert.Equal(new Vector2(10, 20), fromSprite.sizeForComparison);
		Assert.Equal(string.Empty, new SPSpriteInfo().name);
		Assert.Equal(Vector2.zero, new SPSpriteInfo().sizeForComparison);
		Assert.True(fromSprite.CompareTo(fromTexture) < 0);
	}

	[Fact]
	public void DepthsMapEachValueToItsNamedDepth()
	{
		// Reflection reads the static Depths field that shares each enum value's name. An enum
		// value with no such field makes GetField return null and the test throw, so the names
		// must stay in step.
		foreach (Depths.Depth depth in Enum.GetValues(typeof(Depths.Depth)))
			Assert.Equal((int)typeof(Depths).GetField(depth.ToString()).GetValue(null), Depths.GetDepth(depth));
		Assert.Equal(999, Depths.GetDepth(Depths.Depth.BackgroundDepth));
		Assert.Equal(9, Depths.GetDepth(Depths.Depth.TintaStatica39));
	}

	[Fact]
	public void ScreenConversions()
	{
		Vector2 screen = new Vector2(1280, 720);
		// Halving the screen and subtracting: (1000, 500) minus (640, 360) gives (360, 140).
		Assert.Equal(new Vector2(-640, -360), ScrnAndPos.ChangeToCenterRefCoordinates(Vector2.zero, screen));
		Assert.Equal(new Vector2(360, 140), ScrnAndPos.ChangeToCenterRefCoordinates(new Vector2(1000, 500), screen));
		// A screen that is either taller or wider than the base still yields the base 1280x720
		// area.
		Assert.Equal(screen, ScrnAndPos.CalculatePlayableArea(new Vector2(1280, 1024), screen));
		Assert.Equal(screen, ScrnAndPos.CalculatePlayableArea(new Vector2(2000, 720), screen));
		Assert.Equal(new Vector2(1280, 0), ScrnAndPos.CalculateNewPos(new Vector2(640, 0), screen, screen * 2));
		Assert.Equal(new Vector2(64, 32), ScrnAndPos.CalculateNewSize(new Vector2(128, 64), screen, screen / 2));
		// The cover size keeps the 16:9 base shape and fills both sides: 768 * 1280 / 720 gives
		// 1365.33 wide, and 2000 * 720 / 1280 gives 1125 tall.
		Vector2 cover = ScrnAndPos.CalculateNewBackgroundSize(screen, new Vector2(1024, 768));
		Assert.Equal(768f, cover.y);
		Assert.Equal(1365.33f, cover.x, 1);
		Assert.Equal(new Vector2(2000, 1125), ScrnAndPos.CalculateNewBackgroundSize(screen, new Vector2(2000, 720)));
	}

	[Fact]
	public void GameLevelBandsPickTheGunWaveTimeRatesAndSavedLevels()
	{
		World.Load("Survival");
		Game game = World.Find<Game>();
		TimeLeftBar bar = World.Find<TimeLeftBar>();
		(int level, string gun, int time)[] bands = {
			(3, "a_deserteagle", 35), (11, "a_shotgun", 40), (12, "a_mp5", 40), (24, "a_uzi", 50),
			(25, "a_ak-47", 55), (40, "a_m-16", 60), (41, "a_sterling", 65), (56, "a_desintegrator", 70), (57, "a_minigun", 70) };
		// Each band edge sets the gun sprite that must exist and the time bar's starting time.
		foreach ((int level, string gun, int time) in bands)
		{
			game.indexLevel = level;
			game.getGun();
			game.initSpawner();
			Assert.NotNull(Host.Sprite(gun));
			Assert.Equal(time, bar.origTime);
		}
		// reset(41) restores health to 10 and saves the level. reset(42) leaves the saved 41 in
		// place, while reset(57) overwrites it.
		Player.currentHealth = 4;
		game.reset(41);
		Assert.Equal(3, World.Find<Spawner>().rate);
		Assert.Equal(65, World.Find<Spawner>().numberOf);
		Assert.Equal(5, World.Find<SpawnerJumatati>().rate);
		Assert.Equal(15, World.Find<SpawnerOameni>().rate);
		Assert.Equal(10, Player.currentHealth);
		Assert.Equal(41, PlayerPrefs.GetInt("savedLevel"));
		game.reset(42);
		Assert.Equal(41, PlayerPrefs.GetInt("savedLevel"));
		game.reset(57);
		Assert.Equal(57, PlayerPrefs.GetInt("savedLevel"));
	}

	[Fact]
	public void ShapeRowFollowsTheLevelAndLocksFollowTheBands()
	{
		World.Load("Survival");
		Shape shape = World.Find<Shape>();
		AnimatedTextureExtendedUV sheet = shape.GetComponent<AnimatedTextureExtendedUV>();
		(int level, int row)[] rows = { (1, 4), (2, 9), (3, 2), (6, 9), (7, 1), (10, 7), (17, 9), (22, 6), (30, 7), (37, 6), (44, 5), (53, 6), (56, 9) };
		foreach ((int level, int row) in rows)
		{
			shape.getShapePosition(level);
			Assert.Equal(row, sheet.rowNumber);
		}
		shape.getShapePosition(57);
		Assert.Equal(9, sheet.rowNumber);
		Game game = World.Find<Game>();
		SeeGuns seeGuns = World.Find<SeeGuns>();
		string[] locks = { "lockMinigun", "lockDesintegrator", "lockSterling", "lockM-16", "lockAk-47", "lockUzi", "lockMp5", "lockShotgun", "lockDesert" };
		(int level, int shown)[] bands = { (2, 9), (3, 8), (11, 7), (12, 6), (24, 5), (25, 4), (40, 3), (41, 2), (56, 1), (57, 0) };
		foreach ((int level, int shown) in bands)
		{
			// All locks are hidden first, so only setLocks can show them. The first shown locks in
			// list order must then be visible and the rest hidden, from all nine at level 2 down
			// to none at level 57.
			foreach (string name in locks)
				Host.Sprite(name).GetComponent<Renderer>().enabled = false;
			game.indexLevel = level;
			seeGuns.setLocks();
			Assert.Equal(locks.Take(shown), locks.Where(World.Visible));
		}
	}

	[Fact]
	public void ArmaPlaysTheShotPastItsClipThenBobsAndReloads()
	{
		World.Load("Survival");
		OTSprite gun = Host.Sprite("a_colt45");
		float rest = gun.position.y;
		// Five taps leave no Colt shot sound object; the sixth tap creates the eject sound and
		// sets the sheet to row 1.
		for (int shot = 1; shot < 6; shot++)
			Host.Tap(new Vector2(640, 450));
		Assert.DoesNotContain(World.All<AudioSource>(), a => a.name == "Orthello sound Colt shot");
		Host.Tap(new Vector2(640, 450));
		Assert.Contains(World.All<AudioSource>(), a => a.name == "Orthello sound Colt eject");
		Assert.Equal(1, gun.GetComponent<AnimatedTextureExtendedUV>().rowNumber);
		// Mid-reload the gun is blocked, the reload sound plays and the gun has moved off its rest
		// height. After another second the block and the shot counter are cleared and the gun is
		// back at rest.
		Host.Wait(0.3f);
		Assert.True(Arma.waitActiveGun);
		Assert.True(World.Sound("Colt reload").isPlaying);
		Assert.NotEqual(rest, gun.position.y);
		Host.Wait(1);
		Assert.False(Arma.waitActiveGun);
		Assert.Equal(0, Arma._gunCounter);
		Assert.Equal(rest, gun.position.y);
	}

	[Fact]
	public void ArmaAutomataFiresWhileHeldAndStops()
	{
		// Saved level 12 gives the Mp5, which fires for as long as the Menu area is held.
		World.Load("Survival", ("savedLevel", 12));
		AudioSource shot = World.Sound("Mp5 shot");
		Host.Hold("Menu");
		Assert.True(ArmaAutomata.fire);
		Assert.True(shot.isPlaying);
		Host.Release();
		Assert.False(ArmaAutomata.fire);
		Assert.False(shot.isPlaying);
		Host.Hold("HUD");
		Assert.False(ArmaAutomata.fire);
		Host.Release();
		// Moving left, pausing, and clearing the wave flag each keep the shot from playing. The
		// scene is reloaded after each one so the next starts from a clean state.
		foreach (Action stop in new Action[] { () => LeftMove.moveLeft = true, () => Host.Tap("Pause"), () => ActivateNextWave.waitFire = false })
		{
			stop();
			Host.Hold("Menu");
			Assert.False(shot.isPlaying);
			Host.Release();
			World.Load("Survival", ("savedLevel", 12));
			shot = World.Sound("Mp5 shot");
		}
		Host.Hold("Menu");
		// After 3.2 s of holding, the gun stops and reloads. Once 2 s have passed after release,
		// holding fires again.
		Host.Wait(3.2f);
		Assert.False(ArmaAutomata.fire);
		Assert.True(World.Sound("Mp5 reload").isPlaying);
		Host.Release();
		Host.Wait(2);
		Host.Hold("Menu");
		Assert.True(ArmaAutomata.fire);
		Assert.True(shot.isPlaying);
		Host.Wait(3.2f);
		Assert.False(ArmaAutomata.fire);
	}
}
