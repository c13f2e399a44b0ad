/*
 * Plays the game's scenes in Xunit tests as a player would: each test loads a scene through
 * World.Load, optionally with PlayerPrefs pairs, acts through Host taps, holds, drags, tilts and
 * waits, and checks the scene name, Time.timeScale, PlayerPrefs, static game fields and sprite
 * positions, sizes, depths and visibility. Game time comes only from Engine.Frame, which adds 1/30
 * s times Time.timeScale per frame, so no time passes while a scene holds timeScale at 0. A level
 * load requested during a frame runs at that frame's end, and Start is sent only in the frame
 * after a scene is built, so tests run a frame before reading values that Start sets. Static
 * fields such as Player.score and TrainingLevel.kills are set after the load they apply to.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each thing the game does, driven through the scenes of the start as a player would.
public class PlayTests
{
	[Fact]
	public void FirstLaunchStartsTheServicesAndGoesToTraining()
	{
		// No PlayerPrefs pairs are passed, so FirstLaunch is unset and the intro takes its
		// first-launch path: it stores the flag and full volumes and starts the four services.
		World.Load("Intro");
		Assert.Equal(1, PlayerPrefs.GetInt("FirstLaunch"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("musicVol"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("soundVol"));
		foreach (string started in new[] { "Flurry: session started", "AppLovin: initialized", "Unity Ads: initialized", "Play Games: signed in" })
			Assert.Contains(started, World.log.ToString());
		// On a first launch StartGame leads to LoadingTraining; once FirstLaunch is 1, as in the
		// next test, it leads to GameMenu.
		Host.Call("IntroManager", "StartGame");
		Assert.Equal("LoadingTraining", Engine.scene);
	}

	[Fact]
	public void IntroButtonsAndTheStoredMusicVolume()
	{
		World.Load("Intro", ("FirstLaunch", 1), ("musicVol", 0.25f));
		Assert.Equal(0.25f, World.Sound("Intro").volume);
		Host.Call("IntroManager", "SubmitScore");
		Assert.Contains("Play Games: leaderboard", World.log.ToString());
		Host.Call("IntroManager", "StartGame");
		Assert.Equal("GameMenu", Engine.scene);
		// Each button leaves the intro, so the intro is loaded again before the next button is
		// tried.
		World.Load("Intro", ("FirstLaunch", 1));
		Host.Call("IntroManager", "LoadOptions");
		Assert.Equal("Sound", Engine.scene);
		World.Load("Intro", ("FirstLaunch", 1));
		Host.Call("IntroManager", "LoadShop");
		Assert.Equal("Shop", Engine.scene);
	}

	[Fact]
	public void BackgroundCoversTheScreenSpritesArePlacedAndBackQuits()
	{
		World.Load("Intro");
		OTSprite background = Host.Sprite("Background");
		Assert.Equal(new Vector2(1280, 720), background.size);
		Assert.Equal(999, background.depth);
		Assert.Equal(new Vector2(400, -240), Host.Sprite("Leaderboard").position);
		Assert.Equal(new Vector2(160, 80), Host.Sprite("Leaderboard").size);
		OTSprite tagged = Scenes.Sprite("Tagged", 0, 0, 1, 1);
		tagged.gameObject.tag = "Button";
		SpriteScreenInfo info = tagged.gameObject.AddComponent<SpriteScreenInfo>();
		info.RefSize = new Vector2(128, 64);
		info.ConvertToCenter = true;
		new SpriteManager().SetupSpritesWithTag("Button", 7);
		// The expected point is the top-left corner of a 1280 by 720 screen centred on the origin,
		// (-640, 360), moved in by half the 128 by 64 RefSize: -640 + 64 = -576 and 360 - 32 =
		// 328.
		Assert.Equal(new Vector2(-576, 328), tagged.position);
		Assert.Equal(7, tagged.depth);
		// Engine.quit is set only through Application.Quit, which first sends OnApplicationQuit to
		// every object.
		Host.Back();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuButtonsResetTheirStateAndLoadTheirLevels()
	{
		World.Load("GameMenu");
		// These are set after the load because the Survival button is what must reset them, to a
		// score of 0 and a health of 10.
		Player.score = 50;
		Player.currentHealth = 3;
		Host.Tap("Survival");
		Assert.Equal("Survival", Engine.scene);
		Assert.Equal(0, Player.score);
		Assert.Equal(10, Player.currentHealth);
		World.Load("GameMenu");
		TrainingLevel.kills = 5;
		Host.Tap("Training");
		Assert.Equal("Training", Engine.scene);
		Assert.Equal(0, TrainingLevel.kills);
		World.Load("Shop");
		Host.Tap("Back");
		// Back turns its sprite at once but changes the scene only after a short delay, hence the
		// 0.2 s wait.
		Assert.NotEqual(0f, Host.Sprite("Back").rotation);
		Host.Wait(0.2f);
		Assert.Equal("Intro", Engine.scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void WaveEndsInTheMenuAndNextStartsTheNextLevel()
	{
		World.Load("Survival", ("savedLevel", 2));
		Game game = World.Find<Game>();
		TimeLeftBar bar = World.Find<TimeLeftBar>();
		Assert.Equal(2, game.indexLevel);
		Assert.True(World.Visible("a_colt45"));
		Host.Wait(10);
		Assert.Equal(20, bar.timeLeft);
		// 200 * 20 / 30 is a 200 px bar at 20 s left of a 30 s wave, about 133.333, compared to
		// three decimals.
		Assert.Equal(200f * 20 / 30, Host.Sprite("TimeBack").size.x, 3);
		// The extra 22 s carry the wave past its 30 s; once it ends, timeScale is 0, so
		// Engine.Frame adds no time and the surplus changes nothing.
		Host.Wait(22);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(World.Visible("Next"));
		Assert.False(World.Visible("Pause"));
		Assert.Equal(3, game.indexLevel);
		Assert.Empty(World.All<Zombie>());
		Assert.False(World.Find<Spawner>().spawning);
		// Next starts level 3 with its own values: spawn rate 8, a 35 s bar, the desert eagle, the
		// shotgun silhouette, and savedLevel written as 3.
		Host.Tap("Next");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(World.Visible("Pause"));
		Assert.False(World.Visible("Next"));
		Assert.True(World.Visible("a_deserteagle"));
		Assert.True(World.Find<Spawner>().spawning);
		Assert.Equal(8, World.Find<Spawner>().rate);
		Assert.Equal(35, bar.origTime);
		Assert.NotNull(Host.Sprite("s_shotgun"));
		Assert.Equal(3, PlayerPrefs.GetInt("savedLevel"));
		// 37 s outlasts level 3's 35 s, so that wave ends too and indexLevel reaches 4.
		Host.Wait(37);
		Assert.True(World.Visible("Next"));
		Assert.Equal(4, game.indexLevel);
		Host.Tap("ReturnToMenu");
		Assert.Equal("Intro", Engine.scene);
		// savedLevel is still 3 because Next writes it and the end of a wave does not, so a fresh
		// Survival resumes at 3; a frame is run because LoadNow only builds the scene and Start
		// arrives in the next Frame.
		Engine.LoadNow("Survival");
		Host.Frames(1);
		Assert.Equal(3, World.Find<Game>().indexLevel);
	}

	[Fact]
	public void SpawnersFillTheirSlotsAndLevelMakesThem()
	{
		Array.Fill(SpawnerJumatati.positions, 1);
		World.Load("Survival");
		Spawner spawner = World.Find<Spawner>();
		spawner.numberOf = 2;
		spawner.rate = 2;
		// zombieCounter stops at numberOf, 2, within the six seconds, and two living zombies are
		// horizontal movers or zombiefata ones.
		Host.Wait(6);
		Assert.Equal(2, spawner.zombieCounter);
		Assert.Equal(2, World.All<Zombie>().Count(z => z.Movement == MovementType.Horizontal || z.name.StartsWith("zombiefata")));
		Zombie[] statics = World.All<Zombie>().Where(z => z.name.StartsWith("zombiest")).ToArray();
		Assert.NotEmpty(statics);
		// A living static zombie's slot in SpawnerJumatati.positions reads 1; Die sets it back to
		// 0, and destroyAll clears every slot.
		Assert.All(statics, z => Assert.Equal(1, SpawnerJumatati.positions[z.posNr]));
		statics[0].Die();
		Assert.Equal(0, SpawnerJumatati.positions[statics[0].posNr]);
		World.Find<Game>().destroyAll();
		Assert.All(SpawnerJumatati.positions, taken => Assert.Equal(0, taken));
		World.Find<SpawnerOameni>().Spawn(2);
		Assert.NotNull(Host.Sprite("om2"));
		foreach (string name in new[] { "Spawner", "SpawnerJumatati", "SpawnerOameni" })
			OT.Prototype(name);
		OT.Prototype("Spawner").AddComponent<Spawner>();
		OT.Prototype("SpawnerJumatati").AddComponent<SpawnerJumatati>();
		OT.Prototype("SpawnerOameni").AddComponent<SpawnerOameni>();
		// AddComponent sends Awake and OnEnable before it returns, so levelIndex 25 is only in
		// place by Start, which the following frame sends.
		new GameObject("Level").AddComponent<Level>().levelIndex = 25;
		Host.Frames(1);
		// Level 25 gives Spawner rate 10 and numberOf 4, SpawnerJumatati rate 8 and SpawnerOameni
		// rate 40.
		Assert.Equal(10, Host.Sprite("spawner").GetComponent<Spawner>().rate);
		Assert.Equal(4, Host.Sprite("spawner").GetComponent<Spawner>().numberOf);
		Assert.Equal(8, Host.Sprite("spawnerjumatati").GetComponent<SpawnerJumatati>().rate);
		Assert.Equal(40, Host.Sprite("spawneroameni").GetComponent<SpawnerOameni>().rate);
	}

	[Fact]
	public void ZombieStepsLanesTurnsToTheFrontTakesTheGunsDamageAndDies()
	{
		World.Load("Survival", ("savedLevel", 3));
		OTSprite sprite = World.Create("ZombieSurvival2", 0, -120);
		Zombie zombie = sprite.GetComponent<Zombie>();
		Assert.Equal(16, sprite.depth);
		Host.Frames(3);
		// Three frames are 0.1 s of game time, so a 10 px move is about 100 px per second, in
		// either direction.
		Assert.Equal(10f, Math.Abs(sprite.position.x), 1);
		sprite.position = new Vector2(1950, -120);
		Host.Frames(1);
		Assert.Equal(10, sprite.depth);
		sprite.position = new Vector2(0, sprite.position.y);
		// Each Flip moves the zombie one lane and lowers its depth by 2, and a Flip from depth 4
		// replaces it with a zombiefata1 at depth 1.
		foreach (int lane in new[] { 8, 6, 4 })
		{
			zombie.Flip();
			Assert.Equal(lane, sprite.depth);
		}
		// The 7 health set here carries over to the zombiefata1 that replaces it.
		zombie.currentHealth = 7;
		zombie.Flip();
		Host.Frames(1);
		Assert.DoesNotContain(zombie, World.All<Zombie>());
		Zombie front = World.All<Zombie>().Single(z => z.name == "zombiefata1");
		Assert.Equal(1, front.sprite.depth);
		Assert.Equal(7, front.currentHealth);
		// At level 3 a hit takes 5, so 7 becomes 2 and the next hit kills.
		front.getDamage();
		Assert.Equal(2, front.currentHealth);
		front.getDamage();
		Host.Frames(1);
		Assert.DoesNotContain(front, World.All<Zombie>());
		// The kill adds 3, drawn as the digit sprite "3", and leaves a splash sprite.
		Assert.Equal(3, Player.score);
		Assert.Equal(1, Player.kills);
		Assert.NotNull(Host.Sprite("splashzombie"));
		Assert.NotNull(Host.Sprite("3"));
		OTSprite rising = World.Create("ZombieStaticVerde1", 0, -300);
		Host.Wait(1.5f);
		Assert.InRange(rising.position.y, -205f, -199f);
		// Die2 leaves a puff but no points: the score is still the 3 from the kill above.
		rising.GetComponent<Zombie>().Die2();
		Assert.NotNull(Host.Sprite("puffanimation"));
		Assert.Equal(3, Player.score);
		OTSprite climber = OT.CreateSprite("ZombieSurvival4");
		climber.GetComponent<Zombie>().Movement = MovementType.Vertical;
		Host.Frames(1);
		climber.GetComponent<Zombie>().Flip();
		Assert.Equal(10, climber.depth);
	}

	[Fact]
	public void ShotBystanderScreamsAndCostsFourTimesTheLevel()
	{
		World.Load("Survival", ("savedLevel", 3));
		Player.score = 20;
		OTSprite om = World.Create("Om1", 100, -130);
		Host.Tap(World.Pixel(100, -130));
		Assert.DoesNotContain(om.GetComponent<Om>(), World.All<Om>());
		// Shooting the Om at level 3 costs 4 * 3 = 12, so 20 becomes 8.
		Assert.Equal(8, Player.score);
		Assert.NotNull(Host.Sprite("splashom"));
		Assert.Contains(World.All<AudioSource>(), a => Regex.IsMatch(a.name, "^Orthello sound M([1-9]|10)$"));
		OTSprite second = World.Create("Om3", 100, -130);
		// The wait lets the fifth-of-a-second shot limit pass, and the tap aims at Om3's current x
		// in case it has walked.
		Host.Wait(0.3f);
		Host.Tap(World.Pixel(second.position.x, -130));
		// 8 - 12 would be -4; the score stops at 0.
		Assert.Equal(0, Player.score);
		OTSprite walker = World.Create("Om2", 1950, -130);
		Host.Frames(1);
		Assert.DoesNotContain(walker.GetComponent<Om>(), World.All<Om>());
		OTSprite climber = OT.CreateSprite("Om4");
		climber.GetComponent<Om>().Movement = MovementType.Vertical;
		Host.Frames(1);
		// With no assert, the test passes only if Flip on a vertical Om throws nothing, since it
		// is called directly rather than through Engine.Send, which would only log the exception.
		climber.GetComponent<Om>().Flip();
	}

	[Fact]
	public void TapHitsTheNearestTargetAtMostEveryFifthOfASecond()
	{
		World.Load("Survival", ("savedLevel", 3));
		OTSprite near = World.Create("ZombieSurvival2", 0, -120);
		OTSprite far = World.Create("ZombieSurvival1", 0, -120);
		far.position = near.position = new Vector2(0, -120);
		near.depth = 10;
		// Both zombies share one spot; only near, given depth 10, is hit, dropping from 10 to 5 at
		// level 3.
		Host.Tap(World.Pixel(0, -120));
		Assert.Equal(5, near.GetComponent<Zombie>().currentHealth);
		Assert.Equal(10, far.GetComponent<Zombie>().currentHealth);
		// A second tap within the same fifth of a second does no damage; after the 0.2 s wait the
		// next one kills.
		Host.Tap(World.Pixel(near.position.x, -120));
		Assert.Equal(5, near.GetComponent<Zombie>().currentHealth);
		Host.Wait(0.2f);
		Host.Tap(World.Pixel(near.position.x, -120));
		Host.Frames(1);
		Assert.DoesNotContain(near.GetComponent<Zombie>(), World.All<Zombie>());
		OTSprite hidden = World.Create("ZombieSurvival3", -900, -60);
		Host.Wait(0.3f);
		Host.Tap(World.Pixel(hidden.position.x, -60));
		Assert.Equal(10, hidden.GetComponent<Zombie>().currentHealth);
		OTSprite gun = Host.Sprite("a_deserteagle");
		Host.Tap(new Vector2(900, 200));
		// A tap right of the 640 px centre turns the gun to a y angle of 180, and a tap left of it
		// turns the gun back to 0.
		Assert.Equal(180, gun.transform.eulerAngles.y);
		Host.Tap(new Vector2(100, 200));
		Assert.Equal(0, gun.transform.eulerAngles.y);
		World.Load("Survival", ("savedLevel", 12));
		// At level 12, a zombie held at x -900 while Cladire is pressed for 0.4 s takes no damage.
		OTSprite behind = World.Create("ZombieSurvival3", -1050, -60);
		Host.Hold("Cladire");
		behind.position = new Vector2(-900, -60);
		behind.size = new Vector2(300, 120);
		Host.Wait(0.4f);
		Host.Release();
		Assert.Equal(10, behind.GetComponent<Zombie>().currentHealth);
		Host.Hold("leftClick");
		Assert.False(ArmaAutomata.fire);
	}

	[Fact]
	public void FrontZombieTakesALifeEveryFourSecondsUntilGameOver()
	{
		World.Load("Survival", ("savedLevel", 3));
		Player.currentHealth = 2;
		Player.score = 30;
		OT.CreateSpriteAt("ZombieFata1", new Vector2(0, -200));
		// 4.2 s rather than 4 leaves a margin, since Time.time is a float sum of 1/30 s steps and
		// may fall just short of the first four-second hit.
		Host.Wait(4.2f);
		Assert.Equal(1, Player.currentHealth);
		Assert.Equal(0, Host.Sprite("HealthBar").GetComponent<AnimatedTextureExtendedUV>().rowNumber);
		Assert.Equal(30, PlayerPrefs.GetInt("highScore"));
		// The second life goes four seconds later, ending the game: time stops, the fail screen
		// shows, and savedLevel is reset to 0.
		Host.Wait(4);
		Assert.Equal(0, Player.currentHealth);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(World.Visible("Fail"));
		Assert.True(World.Visible("Replay2"));
		Assert.False(World.Visible("HealthSign"));
		Assert.False(World.Visible("ScoreSign"));
		Assert.False(World.Visible("s_shotgun"));
		Assert.Equal(0, PlayerPrefs.GetInt("savedLevel"));
		Host.Tap("GoToMainMenu");
		Assert.Equal("Intro", Engine.scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheGameAsksBeforeQuittingAndResumes()
	{
		World.Load("Survival");
		// A sound is looped so that the pause can be seen to mute it.
		new OTSound("Colt reload").Loop();
		Host.Tap("Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(World.Visible("Menu"));
		Assert.False(World.Visible("HUD"));
		Assert.False(World.Visible("Ceas"));
		Assert.False(PauseGame.waitFire);
		Assert.Equal(0f, World.Sound("Colt reload").volume);
		// Quit asks first: No goes back to the pause menu, and Yes quits.
		Host.Tap("Quit");
		Assert.True(World.Visible("AreYouSUre?"));
		Assert.False(World.Visible("Resume"));
		Host.Tap("No");
		Assert.True(World.Visible("Resume"));
		Assert.False(World.Visible("AreYouSUre?"));
		Host.Tap("Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(World.Visible("HUD"));
		Assert.True(World.Visible("Ceas"));
		Host.Wait(0.3f);
		Assert.True(PauseGame.waitFire);
		Host.Tap("Pause");
		Host.Tap("Quit");
		Host.Tap("Yes");
		Assert.True(Engine.quit);
		World.Load("Training");
		TrainingLevel.kills = 3;
		Host.Tap("Pause");
		Host.Tap("Resume");
		// At 3 kills training shows 20 - 3 = 17, drawn as the digit sprites "1" and "7".
		Assert.NotNull(Host.Sprite("7"));
		Assert.NotNull(Host.Sprite("1"));
	}

	[Fact]
	public void SoundSceneSavesTheVolumesAndTheIntroMusicFollows()
	{
		World.Load("Sound", ("FirstLaunch", 1));
		// x -100 puts Skull1 at level 0.25; Ok stores that as musicVol, stores the skull's x under
		// the key Skull1, and leaves soundVol at 1.
		Host.Drag("Skull1", World.Pixel(-100, 100));
		Assert.Equal(0.25f, Host.Sprite("Skull1").GetComponent<DragSkull>().soundLevel);
		Host.Tap("Ok");
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("musicVol"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("soundVol"));
		Assert.Equal(-100f, PlayerPrefs.GetFloat("Skull1"));
		// LoadNow rebuilds the scene, and the frame sends Start, which puts Skull1 back at its
		// stored x.
		Engine.LoadNow("Sound");
		Host.Frames(1);
		Assert.Equal(-100f, Host.Sprite("Skull1").position.x);
		Host.Tap("Back");
		Host.Wait(0.2f);
		Assert.Equal("Intro", Engine.scene);
		Assert.Equal(0.25f, World.Sound("Intro").volume);
		Assert.Equal(0.25f, SoundControl.musicVolume);
	}

	[Fact]
	public void PauseMenuMusicSliderSetsTheMusicVolume()
	{
		World.Load("Survival");
		Host.Hold("leftClick");
		Host.Wait(0.5f);
		Host.Release();
		float view = OT.view.position.x;
		Host.Tap("Pause");
		// LeftPositioner follows the panned view, so the slider positions below are taken relative
		// to view.
		Assert.Equal(view, Host.Sprite("LeftPositioner").position.x);
		Host.Tap("Music");
		Assert.True(World.Visible("Skull1"));
		Assert.False(World.Visible("Skull2"));
		// view + 75 gives the same 0.25 as x -100 in the Sound scene, and only the music volume
		// changes.
		Host.Drag("Skull1", World.Pixel(view + 75, 40));
		Assert.Equal(0.25f, SoundControl.musicVolume);
		Assert.Equal(0.25f, World.Sound("Music").volume);
		Assert.Equal(1f, SoundControl.soundVolume);
		Host.Tap("Resume");
		Host.Tap("Pause");
		Host.Tap("Music");
		Assert.Equal(view + 75, Host.Sprite("Skull1").position.x);
	}

	[Fact]
	public void ArrowsAndTiltPanTheViewAndTheMarkersShowOffScreenZombies()
	{
		World.Load("Survival");
		OTSprite gun = Host.Sprite("a_colt45");
		Host.Hold("leftClick");
		// Nine frames of holding leftClick take the view to -200, and the gun and HUD move with
		// it.
		Host.Frames(9);
		Host.Release();
		Assert.Equal(-200f, OT.view.position.x);
		Assert.Equal(-200f, gun.position.x);
		Assert.Equal(-200f, Host.Sprite("HUD").position.x);
		OT.view.position = new Vector2(-1290, 0);
		Host.Hold("leftClick");
		Host.Frames(3);
		Host.Release();
		Assert.Equal(-1310f, OT.view.position.x);
		OT.view.position = Vector2.zero;
		Host.Tilt(0.5f);
		Host.Frames(1);
		Assert.Equal(20f, OT.view.position.x);
		// A tilt of 0.2 leaves the view where it is, while 0.5 moved it by 20.
		Host.Tilt(0.2f);
		Host.Frames(1);
		Assert.Equal(20f, OT.view.position.x);
		OT.CreateSpriteAt("ZombieFata1", new Vector2(900, -200));
		Host.Frames(2);
		// x 900 lies past the right edge of a view at 0 (640), so only the right marker lights.
		Assert.True(World.Visible("ClipireDreapta"));
		Assert.False(World.Visible("ClipireStanga"));
		MouseScrollInputRecevier receiver = new MouseScrollInputRecevier();
		Input.mousePosition = new Vector3(100, 0, 0);
		// Both calls are made without running a frame, with only Input.mousePosition set: x 100
		// gives -100 and 300, and x 600 gives a left speed of 0.
		Assert.Equal(-100f, receiver.GetLeftScrollSpeed());
		Assert.Equal(300f, receiver.GetRightScrollSpeed());
		Input.mousePosition = new Vector3(600, 0, 0);
		Assert.Equal(0f, receiver.GetLeftScrollSpeed());
	}

	[Fact]
	public void ScoreDigitsAndTheScoreText()
	{
		World.Load("Survival");
		Host.Sprite("ScoreSign").GetComponent<ScoreOnHUDManager>().UpdateScore(305);
		// Digits are laid right to left from x 470, 20 px apart, so 305 puts 5 at 470, 0 at 450
		// and 3 at 430, each 20 by 30.
		Assert.Equal(new Vector2(470, 320), Host.Sprite("5").position);
		Assert.Equal(new Vector2(450, 320), Host.Sprite("0").position);
		Assert.Equal(new Vector2(430, 320), Host.Sprite("3").position);
		Assert.Equal(20f, Host.Sprite("3").size.x, 3);
		Assert.Equal(30f, Host.Sprite("3").size.y, 3);
		Host.Sprite("ScoreSign").GetComponent<ScoreOnHUDManager>().UpdateScore(123456789);
		// Nine digits shrink to 200 / 11 ≈ 18.18 px each, and the rightmost centre moves from 500
		// - 1.5 * 20 = 470 to 500 - 1.5 * 200 / 11 ≈ 472.73.
		Assert.Equal(200f / 11, Host.Sprite("9").size.x, 3);
		Assert.Equal(500f - 1.5f * 200 / 11, Host.Sprite("9").position.x, 3);
		Text text = GameObject.Find("Scor").GetComponent<Text>();
		Player.score = 10;
		Host.Frames(1);
		Assert.Equal("10", text.text);
		// Colours are compared on a 0 to 255 scale, as the game sets them: white at 10, red at 4,
		// and green 1.1 s later.
		Assert.Equal(new Color(255, 255, 255), text.color);
		Player.score = 4;
		Host.Frames(1);
		Assert.Equal(new Color(255, 0, 0), text.color);
		Host.Wait(1.1f);
		Assert.Equal(new Color(0, 255, 0), text.color);
	}

	[Fact]
	public void GunTableLocksTheGunsNotYetReachedAndTheSilhouetteShowsTheNext()
	{
		World.Load("Survival", ("savedLevel", 12));
		// At level 12 the silhouette marker shapepoz sits on the Uzi, whose sprite is on row 1.
		Assert.Equal(Host.Sprite("shapepoz").position, Host.Sprite("s_uzi").position);
		Assert.Equal(1, Host.Sprite("s_uzi").GetComponent<AnimatedTextureExtendedUV>().rowNumber);
		Host.Tap("SeeGuns");
		Assert.True(World.Visible("gunTable"));
		Assert.Equal(0f, Time.timeScale);
		// Opening the table pauses the game, setting timeScale to 0 and PauseGame.pause.
		Assert.True(PauseGame.pause);
		Assert.False(World.Visible("a_mp5"));
		foreach (string locked in new[] { "lockMinigun", "lockDesintegrator", "lockSterling", "lockM-16", "lockAk-47", "lockUzi" })
			Assert.True(World.Visible(locked));
		foreach (string open in new[] { "lockMp5", "lockShotgun", "lockDesert" })
			Assert.False(World.Visible(open));
		Host.Tap("exitTable");
		Assert.False(World.Visible("gunTable"));
		Assert.False(World.Visible("lockUzi"));
		Assert.True(World.Visible("HUD"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TrainingCountsHitsBringsTargetsBackAndEndsAtTwentyKills()
	{
		World.Load("Training");
		Host.Wait(1.5f);
		OTSprite target = Host.Sprite("Tinta4");
		float up = target.position.y;
		Host.Tap("Tinta4");
		Assert.Equal(1, TrainingLevel.kills);
		// One kill of twenty leaves 19, drawn with the digit sprite "9".
		Assert.NotNull(Host.Sprite("9"));
		Assert.Equal(5, target.GetComponent<AnimatedTextureExtendedUV>().totalCells);
		Host.Wait(0.35f);
		// A hit target drops more than 100 below its raised y within 0.35 s and is back up 1.5 s
		// later.
		Assert.True(target.position.y < up - 100);
		Host.Wait(1.5f);
		Assert.Equal(up, target.position.y, 0);
		OTSprite moving = Host.Sprite("Tinta1");
		// 240 frames are 8 s at 1/30 s each, and the moving target stays within x -597 to 597 on
		// every one of them.
		for (int i = 0; i < 240; i++)
		{
			Host.Frames(1);
			Assert.InRange(moving.position.x, -597f, 597f);
		}
		// Tinta7 is built by hand as a vertical target to check that it rises above its starting y
		// of 200 and counts a kill when hit.
		OTSprite lift = Scenes.Sprite("Tinta7", 0, 200, 80, 80, 5);
		Tinta vertical = lift.gameObject.AddComponent<Tinta>();
		vertical.Movement = MovementType.Vertical;
		vertical.visible = true;
		lift.gameObject.AddComponent<AnimatedTextureExtendedUV>();
		Host.Frames(3);
		Assert.True(lift.position.y > 200);
		Host.Tap("Tinta7");
		Assert.Equal(2, TrainingLevel.kills);
		// From 19 kills, the twentieth ends training and GameMenu loads at that frame's end.
		TrainingLevel.kills = 19;
		Host.Tap("Tinta5");
		Host.Frames(1);
		Assert.Equal("GameMenu", Engine.scene);
	}

	[Fact]
	public void SubmitScorePostsTheScoreAndShowsTheBoard()
	{
		World.Load("Survival");
		Player.score = 42;
		Host.Sprite("SubmitScore").registerInput = true;
		Host.Tap("SubmitScore");
		Assert.Contains(42L, PlayGamesPlatform.Instance.scores);
		Assert.Contains("Play Games: leaderboard 42", World.log.ToString());
		Assert.Contains("Flurry: event Post score", World.log.ToString());
		// A failed submit logs the error line and a Flurry error event.
		Host.Sprite("SubmitScore").GetComponent<LeaderboardManager>().OnSubmitScore(false);
		Assert.Contains("Error on submit score.", World.log.ToString());
		Assert.Contains("Flurry: error Leaderboard", World.log.ToString());
		World.Load("Intro");
		Host.Tap("Leaderboard");
		Assert.Contains("Play Games: leaderboard", World.log.ToString());
	}

	[Fact]
	public void EveryThirdReplayShowsAnInterstitial()
	{
		World.Load("GameMenu");
		for (int replay = 1; replay <= 3; replay++)
		{
			// GameMenu is rebuilt and given a frame before each tap; the first two Survival taps
			// show no interstitial, and the third shows one and resets AdCount to 0.
			Engine.LoadNow("GameMenu");
			Host.Frames(1);
			Assert.DoesNotContain("interstitial shown", World.log.ToString());
			Host.Tap("Survival");
		}
		Assert.Contains("AppLovin: interstitial shown", World.log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("AdCount"));
		World.Load("GameMenu");
		Host.Tap("Back");
		Host.Wait(0.2f);
		Assert.Contains("AppLovin: interstitial shown", World.log.ToString());
		Assert.Equal("Intro", Engine.scene);
	}
}
