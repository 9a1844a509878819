/*
 * Checks the menu-side scripts by running them through the host's frame loop. Each test builds a
 * small scene, runs frames and feeds taps or the back key. It then asserts on what the stubs
 * recorded: the loaded level, audio state, sprites, opened URLs, Android activity calls, ads shown
 * and GUI labels.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>The app around the tasks: splash, menu, quit dialog, music, sound, ads and analytics.</summary>
public class AppTests : Scene
{
	[Fact]
	public void SplashLoadsTheMenuWhenItsTimeRunsOut()
	{
		Obj<Loading>().loadingTime = 1f;
		Run();
		// Frames default to 1/30 s, so 29 of them come to about 0.97 s, short of the 1 s loading
		// time. Three more pass it, and Host applies LoadLevel at the end of that frame.
		Host.Frame(29);
		Assert.Equal(0, Application.loadedLevel);
		Host.Frame(3);
		Assert.Equal(1, Application.loadedLevel);
		// The root counts as false once destroyed, because Object's bool conversion checks the
		// destroyed flag.
		Assert.False(root);
	}

	[Fact]
	public void PlayLoadsItsNextScene()
	{
		Play play = Obj<Play>(0f, 0f);
		play.nextScene = 2;
		Run();
		Tap(play.gameObject);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MusicTogglesAndOneLoopOutlivesLevelLoads()
	{
		Music music = Obj<Music>(0f, 0f);
		music.Off = new Sprite();
		GameObject loop = new GameObject("GamePlayM");
		loop.AddComponent<SoundInit>();
		Run();
		AudioSource source = SoundInit.SoundSource;
		Assert.True(music.audio.isPlaying && source.loop && source.isPlaying);
		Application.LoadLevel(1);
		Host.Frame();
		NewScene();
		new GameObject("GamePlayM").AddComponent<SoundInit>();
		music = Obj<Music>(0f, 0f);
		music.Off = new Sprite();
		Run();
		// The first loop must survive the load and remain the shared SoundSource, even though the
		// second scene's GamePlayM adds another SoundInit.
		Assert.True(loop && source.isPlaying);
		Assert.Same(source, SoundInit.SoundSource);
		Tap(music.gameObject);
		Assert.False(AppController.IsMusick || music.audio.isPlaying);
		Assert.Same(music.Off, music.GetComponent<SpriteRenderer>().sprite);
		Application.LoadLevel(1);
		Host.Frame();
		NewScene();
		GameObject silent = new GameObject("GamePlayM");
		silent.AddComponent<SoundInit>();
		Run();
		// With music now off, the next scene is expected to have dropped the kept loop and to
		// leave the new source silent.
		Assert.False(loop || SoundInit.SoundSource.isPlaying);
		Application.LoadLevel(1);
		Host.Frame();
		NewScene();
		Obj<Audio>();
		Run();
		Assert.False(silent || SoundInit.AudioBegin);
	}

	[Fact]
	public void SoundTogglesAndSoundsPlayOnlyWhileItIsOn()
	{
		AudioSource click = Obj(name: "ClickSound").GetComponent<AudioSource>();
		SoundHandler sound = Obj<SoundHandler>(0f, 0f);
		sound.On = new Sprite();
		sound.Off = new Sprite();
		Run();
		Tap(sound.gameObject);
		Assert.False(AppController.isSound);
		Assert.Same(sound.Off, sound.GetComponent<SpriteRenderer>().sprite);
		Assert.True(click.isPlaying);
		// The stub's AudioSource stays playing until Stop. Without this line, the check after the
		// second tap could not tell whether that tap played the click.
		click.Stop();
		WatchMainMenu watch = Obj<WatchMainMenu>();
		// SendMessage stands in for an animation event; with sound off, none of the three sound
		// scripts may start playing.
		watch.gameObject.SendMessage("soundPlay");
		Assert.False(watch.audio.isPlaying || Obj<MainMenuMamSoundPlay>().audio.isPlaying || Obj<TaskCompletionSoundPlay>().audio.isPlaying);
		Tap(sound.gameObject);
		Assert.True(AppController.isSound);
		Assert.Same(sound.On, sound.GetComponent<SpriteRenderer>().sprite);
		Assert.False(click.isPlaying);
		watch.gameObject.SendMessage("soundPlay");
		Assert.True(watch.audio.isPlaying && Obj<MainMenuMamSoundPlay>().audio.isPlaying && Obj<TaskCompletionSoundPlay>().audio.isPlaying);
		watch.gameObject.SendMessage("soundStop");
		Assert.False(watch.audio.isPlaying);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndLogsIt()
	{
		Obj<GoogleAnalytics>();
		MoreGames more = Obj<MoreGames>(0f, 0f);
		Run();
		Tap(more.gameObject);
		Assert.Equal("market://search?q=pub:GARVAVEX+Studio", Assert.Single(Host.urls));
		// The trailing comma comes from AndroidJavaObject.Call joining its arguments with commas,
		// so an empty last argument leaves "MoreGames,".
		Assert.Equal("generateGAEvent(UX,touch,MoreGames,)", Assert.Single(Host.calls));
	}

	[Fact]
	public void BackKeyShowsTheDialogWhichCancelsOrQuits()
	{
		GameObject dialog = Obj();
		dialog.SetActive(false);
		Obj<EscapeScript>().dialog = dialog;
		QuitDialogCancel cancel = Obj<QuitDialogCancel>(0f, 0f, dialog);
		cancel.parent = dialog;
		GameObject quit = Obj<GameQuit>(2f, 0f, dialog).gameObject;
		GameObject cancelQuit = Obj<CancelDialog>(-2f, 0f, dialog).gameObject;
		Run();
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(dialog.activeSelf && EscapeScript.isQuitDialog);
		Tap(cancel.gameObject);
		Assert.False(dialog.activeSelf || EscapeScript.isQuitDialog || Host.quit);
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Tap(quit);
		Assert.True(Host.quit);
		// Clearing the flag makes the CancelDialog tap prove that it quits on its own.
		Host.quit = false;
		Tap(cancelQuit);
		Assert.True(Host.quit);
		Assert.False(EscapeScript.isQuitDialog);
	}

	[Fact]
	public void MenuAnimationShowsItsObjectsInTurn()
	{
		MainMenuAnimController anim = Obj<MainMenuAnimController>();
		anim.animatedObject = Objs(5);
		Run();
		// The waits add up as frames run on: no objects are shown at 1.9 s, the first three at 5.5
		// s and all five at 9 s.
		Wait(1.9f);
		Assert.Empty(Shown(anim.animatedObject));
		Wait(3.6f);
		Assert.Equal(new[] { 0, 1, 2 }, Shown(anim.animatedObject));
		Wait(3.5f);
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Shown(anim.animatedObject));
	}

	[Fact]
	public void AdsShowTheMenuInterstitialOnceElseAdMobs()
	{
		GoogleMobileAdsDemoScript admob = Obj<GoogleMobileAdsDemoScript>(name: "AdMob");
		admob._adUnitIdBaner = "banner";
		admob._adUnitIdInterstitial = "full";
		ChartBoostCall call = Obj<ChartBoostCall>();
		Run();
		Assert.False(AppController.chartBoostMainMenu);
		Assert.True(Chartboost.hasInterstitial(CBLocation.MainMenu) && Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
		Chartboost.noAd = true;
		call.gameObject.SendMessage("ShowChartBoostMainMenu");
		AppController.chartBoostMainMenu = true;
		Obj<ChartBoostCall>();
		Host.Frame();
		admob.ShowInterstitial();
		// The expected order traces the run. The banner shows on load and the first ChartBoostCall
		// shows the cached menu ad. SendMessage then shows the menu ad that was cached again. With
		// noAd set nothing refills, so the second ChartBoostCall is expected to fall back to the
		// AdMob interstitial. ShowInterstitial then shows it once more, which needs it loaded
		// again after closing.
		Assert.Equal(new[] { "AdMob BannerView banner", "Chartboost Main Menu", "Chartboost Main Menu", "AdMob InterstitialAd full", "AdMob InterstitialAd full" }, Host.ads);
	}

	[Fact]
	public void AnalyticsLogsTheScreenAndThePlayedCount()
	{
		Obj<GoogleAnalytics>();
		Obj<GAScreenLog>().screenName = "MainMenu";
		Obj<GamePlayedCount>();
		Run();
		Assert.Equal(new[] { "generateGAScreenView(MainMenu)", "generateGAEvent(UX,GamePlayed,1,)" }, Host.calls);
		Assert.True(PlayerPrefs.HasKey("GamePurchased"));
		// Preset prefs stand for earlier sessions: the next count log is expected to carry 4, and
		// the purchase flag 1 to reach AppController.isPurchased.
		PlayerPrefs.SetInt("GamePlayed", 4);
		PlayerPrefs.SetInt("GamePurchased", 1);
		Obj<GamePlayedCount>();
		Host.Frame();
		Assert.Equal("generateGAEvent(UX,GamePlayed,4,)", Host.calls[2]);
		Assert.Equal(1, AppController.isPurchased);
	}

	[Fact]
	public void ScreenStaysAwakeAt16By9()
	{
		Screen.width = 1024;
		Screen.height = 768;
		Obj<multiRez>();
		Run();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// 1024x768 is 4:3, or about 1.333, so an aspect of 1.7778 to four places shows that
		// multiRez set Camera.aspect, which otherwise follows the screen.
		Assert.Equal(16f / 9f, Camera.main.aspect, 4);
	}

	[Fact]
	public void ScreenMessageIsDrawnScaledToTheScreen()
	{
		Screen.width = 2560;
		Screen.height = 1440;
		ScreenMessage message = Obj<ScreenMessage>();
		message.font = new GUIStyle();
		message.message = "Well done";
		message.messagePosition = new Vector2(100f, 50f);
		Run();
		// The screen is twice 1280x720, so 100 scales to 100 * 2560 / 1280 = 200 and 50 to 50 *
		// 1440 / 720 = 100. The font size is expected to come out as 100.
		Assert.Equal(("Well done", new Rect(200f, 100f, 0f, 0f), 100), Assert.Single(Host.labels));
	}

	[Fact]
	public void MenuIgnoresTapsWhileADialogIsOpenAndClicksAreSilentWithSoundOff()
	{
		AudioSource click = Obj(name: "ClickSound").GetComponent<AudioSource>();
		Obj<GoogleAnalytics>();
		Play play = Obj<Play>(0f, 0f);
		play.nextScene = 2;
		GameObject[] buttons = { Obj<Music>(2f, 0f).gameObject, Obj<SoundHandler>(-2f, 0f).gameObject, Obj<MoreGames>(4f, 0f).gameObject, play.gameObject };
		Run();
		EscapeScript.isQuitDialog = true;
		// While the quit dialog flag is set, every button must ignore the tap: nothing toggles, no
		// URL opens and no click plays.
		foreach (GameObject button in buttons) Tap(button);
		Assert.True(AppController.IsMusick && AppController.isSound);
		Assert.False(click.isPlaying);
		Assert.Empty(Host.urls);
		EscapeScript.isQuitDialog = false;
		AppController.isDialogue = true;
		Tap(play.gameObject);
		Assert.Equal(0, Application.loadedLevel);
		AppController.isDialogue = false;
		AppController.isSound = false;
		// With sound off, Play still loads level 2, but the click source must stay silent.
		Tap(play.gameObject);
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(click.isPlaying);
	}
}
