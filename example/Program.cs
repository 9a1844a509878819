// The start: the Unity player's part for the first scenes, on the stand-in host (stubs/Host.cs).
// There are no scene files, so it builds the splash scene, runs it until level 1 loads, builds the
// menu as its scene holds it, then taps through it, printing what the engine recorded each step.
using System;
using System.Linq;
using UnityEngine;

// Splash, level 0.
GameObject splash = Scene();
Part("Loading", splash).AddComponent<Loading>().loadingTime = 2f;
splash.SetActive(true);
int frames = 0;
for (; Application.loadedLevel != 1; frames++) Host.Frame();
Console.WriteLine($"splash: level {Application.loadedLevel} loaded after {frames} frames");

// Menu, level 1: objects that outlive level loads stand at the top, the rest under the scene.
GameObject admob = new GameObject("AdMob");
admob.SetActive(false);
GoogleMobileAdsDemoScript ads = admob.AddComponent<GoogleMobileAdsDemoScript>();
ads._adUnitIdBaner = "banner-unit";
ads._adUnitIdInterstitial = "interstitial-unit";
GameObject music = new GameObject("GamePlayM");
music.SetActive(false);
music.AddComponent<SoundInit>().SoundClip = new AudioClip();
GameObject menu = Scene();
Part("ClickSound", menu);
Part("GoogleAnalytics", menu).AddComponent<GoogleAnalytics>();
Part("GAScreenLog", menu).AddComponent<GAScreenLog>().screenName = "MainMenu";
Part("GamePlayedCount", menu).AddComponent<GamePlayedCount>();
Part("multiRez", menu).AddComponent<multiRez>();
Part("ChartBoostCall", menu).AddComponent<ChartBoostCall>();
GameObject play = Part("Play", menu, 0f, -2f);
play.AddComponent<Play>().nextScene = 2;
GameObject musicButton = Part("Music", menu, 6f, 3f);
Music musicToggle = musicButton.AddComponent<Music>();
musicToggle.On = new Sprite();
musicToggle.Off = new Sprite();
SoundHandler sound = Part("Sound", menu, 6f, 1.5f).AddComponent<SoundHandler>();
sound.On = new Sprite();
sound.Off = new Sprite();
Part("MoreGames", menu, 6f, 0f).AddComponent<MoreGames>();
MainMenuAnimController anim = Part("MainMenuAnimController", menu).AddComponent<MainMenuAnimController>();
anim.animatedObject = Enumerable.Range(0, 5).Select(i => Part("Animated" + i, menu, -6f, i)).ToArray();
foreach (GameObject o in anim.animatedObject) o.SetActive(false);
GameObject dialog = Part("QuitDialog", menu);
dialog.SetActive(false);
Part("EscapeScript", menu).AddComponent<EscapeScript>().dialog = dialog;
Part("GameQuit", dialog, 2f, 0f).AddComponent<GameQuit>();
GameObject cancel = Part("QuitDialogCancel", dialog, -2f, 0f);
cancel.AddComponent<QuitDialogCancel>().parent = dialog;
admob.SetActive(true);
music.SetActive(true);
menu.SetActive(true);
Host.Frame();
Report("menu shown");

Tap(musicButton);
Report("music tapped");
Host.Key(KeyCode.Escape);
Host.Frame();
Report("back key");
Tap(cancel);
Report("dialog cancelled");
Tap(play);
Report("play tapped");
Console.WriteLine("kept across the load: " + string.Join(", ", Host.objects.Where(o => o.transform.parent == null).Select(o => o.name)));

// A new scene's inactive root, holding its camera.
GameObject Scene()
{
	GameObject root = new GameObject("Scene");
	root.SetActive(false);
	Part("Main Camera", root, 0f, 0f, -10f).AddComponent<Camera>();
	return root;
}

// A part of the scene at (x, y, z), with a 1x1 collider, a sprite and an audio source.
GameObject Part(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f)
{
	GameObject o = new GameObject(name);
	o.transform.parent = parent.transform;
	o.transform.position = new Vector3(x, y, z);
	o.AddComponent<BoxCollider2D>();
	o.AddComponent<SpriteRenderer>();
	o.AddComponent<AudioSource>();
	return o;
}

void Tap(GameObject o)
{
	Vector3 at = Camera.main.WorldToScreenPoint(o.transform.position);
	Host.Touch(TouchPhase.Began, at);
	Host.Frame();
	Host.Touch(TouchPhase.Ended, at);
	Host.Frame();
}

void Report(string step)
{
	Console.WriteLine($"{step}: level {Application.loadedLevel}, music {(AppController.IsMusick ? "on" : "off")}, "
		+ $"dialog {(dialog ? dialog.activeSelf ? "shown" : "hidden" : "gone")}, ads shown [{string.Join(", ", Host.ads)}], "
		+ $"analytics [{string.Join(", ", Host.calls)}]");
}
