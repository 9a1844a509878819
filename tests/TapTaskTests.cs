/*
 * Drives the tasks worked by taps, held touches and ordered presses, plus the Cancel button and
 * the flags that block input. Each test builds its objects under Scene's root, runs the first
 * frame, then sends touches; where a task waits on an animation, the test invokes the animation's
 * event method with SendMessage so no clip has to play. Most end with AssertCloses; the last two
 * check closing without completion and the isGameOver and isQuitDialog gates.
 */
using UnityEngine;
using Xunit;

/// <summary>The tap and sequence tasks.</summary>
public class TapTaskTests : Scene
{
	public TapTaskTests()
	{
		AppController.isTaskOpen = true;
	}

	[Fact]
	public void BasketballShootsOnlyWhileEclipsAndBallOverlap()
	{
		BaketOnTap shot = Obj<BaketOnTap>(0f, -3f);
		GameObject eclips = shot.eclips = Obj(-3f, 2f), ball = shot.ball = Obj(3f, 2f), done = shot.taskComplete = Obj();
		ball.AddComponent<BallAnimEnd>();
		shot.parent = root;
		shot.hand = Obj();
		Run();
		Tap(shot.gameObject);
		Assert.False(ball.GetComponent<Animator>().GetBool("on") || shot.hand.activeSelf);
		// At x 2.5 the eclips' 1x1 box overlaps the ball's at x 3, and a frame later the hand
		// shows; before that, the tap at 512 started nothing.
		eclips.transform.position = new Vector3(2.5f, 2f, 0f);
		Host.Frame();
		Assert.True(shot.hand.activeSelf);
		Tap(shot.gameObject);
		Assert.True(ball.GetComponent<Animator>().GetBool("on"));
		Assert.Equal(0f, eclips.GetComponent<Animator>().speed);
		// The ball's atAnimEnd is invoked by message, as its animation's end would, and the task
		// then closes.
		ball.SendMessage("atAnimEnd");
		AssertCloses(0, done);
	}

	[Fact]
	public void CarStartsOnATapAndAnArrowResumesItAfterItStops()
	{
		Car car = Obj<Car>();
		car.taskNo = 2;
		car.car = Obj(0f, 0f);
		car.carUp = Obj(3f, 2f);
		car.carDown = Obj(3f, -2f);
		car.taskComplete = Obj();
		car.parent = root;
		car.hand = Obj();
		Animator animator = car.GetComponent<Animator>();
		Run();
		Tap(car.car);
		Assert.True(animator.GetBool("on"));
		Assert.False(car.hand.activeSelf);
		// carStop freezes the animator at speed 0, and a tap on either arrow puts it back to 1.
		foreach (GameObject arrow in new[] { car.carUp, car.carDown })
		{
			car.gameObject.SendMessage("carStop");
			Assert.Equal(0f, animator.speed);
			Tap(arrow);
			Assert.Equal(1f, animator.speed);
		}
		car.gameObject.SendMessage("atAnimEnd");
		AssertCloses(2, car.taskComplete);
	}

	[Fact]
	public void KissingCountsDownWhileHeldAndResetsWhenLetGo()
	{
		CoupleKissing kiss = Obj<CoupleKissing>(0f, 0f);
		kiss.taskNo = 4;
		kiss.taskComplete = Obj();
		kiss.parent = root;
		kiss.font = new GUIStyle();
		kiss.timerPosition = new Vector2(640f, 100f);
		Run();
		Touch(TouchPhase.Began, 0f, 0f);
		Assert.Equal(("09", new Rect(640f, 100f, 0f, 0f), 50), Assert.Single(Host.labels));
		// 90 held frames at 30 a second are three seconds, taking the label from 09 to 06.
		for (int i = 0; i < 90; i++) Touch(TouchPhase.Stationary, 0f, 0f);
		Assert.Equal("06", Host.labels[0].text);
		// Letting go clears the label by the next frame and "kissingOn" is false; the 09 at 570
		// shows the count restarting.
		Touch(TouchPhase.Ended, 0f, 0f);
		Host.Frame();
		Assert.Empty(Host.labels);
		Assert.False(kiss.GetComponent<Animator>().GetBool("kissingOn"));
		Touch(TouchPhase.Began, 0f, 0f);
		Assert.Equal("09", Host.labels[0].text);
		int held = 0;
		// From a fresh start the count runs out after about 270 frames, nine seconds, with a frame
		// of slack each way; the 500 cap ends the loop otherwise.
		for (; held < 500 && !kiss.taskComplete.activeSelf; held++) Touch(TouchPhase.Stationary, 0f, 0f);
		Assert.InRange(held, 269, 271);
		AssertCloses(4, kiss.taskComplete);
	}

	[Fact]
	public void EyeFollowsItsButtonsAndClosesOnTheRightOrder()
	{
		GameObject eye = Obj(), done = Obj(), message = Obj();
		EyeBallMovingButton[] buttons = new EyeBallMovingButton[4];
		for (int i = 0; i < 4; i++)
		{
			EyeBallMovingButton b = buttons[i] = Obj<EyeBallMovingButton>(i * 2f - 3f, -3f);
			b.taskNo = 5;
			b.buttonNo = i;
			b.correctOrder = new[] { 2, 0, 3, 1 };
			b.eyeBall = eye;
			b.taskComplete = done;
			b.buttonParent = Obj();
			b.parent = root;
			b.message = message;
		}
		Run();
		Tap(buttons[2].gameObject);
		Assert.Equal(-0.01326144f, eye.transform.position.x);
		// Button 1 is wrong after 2, since 0 is due; the eye still moves and the message shows,
		// and the full order at 600 and 602 then closes the task, so the order starts over.
		Tap(buttons[1].gameObject);
		Assert.Equal(0.1867386f, eye.transform.position.x);
		Assert.True(message.activeSelf && buttons[1].buttonParent.GetComponent<Animator>().GetBool("on"));
		foreach (int i in new[] { 2, 0, 3 }) Tap(buttons[i].gameObject);
		Assert.False(message.activeSelf || done.activeSelf);
		Tap(buttons[1].gameObject);
		AssertCloses(5, done);
	}

	[Fact]
	public void PetalsMarkedByTheirAnimationCloseAtFourteen()
	{
		FlowerTaskComplete flower = Obj<FlowerTaskComplete>();
		flower.taskNo = 7;
		flower.parent = root;
		flower.taskComlete = Obj();
		FlowerPetel[] petals = new FlowerPetel[14];
		for (int i = 0; i < 14; i++)
		{
			petals[i] = Obj<FlowerPetel>(i - 7f, 0f);
			petals[i].petelNumber = i;
			petals[i].hand = Obj();
		}
		Run();
		foreach (FlowerPetel petal in petals)
		{
			Assert.False(flower.taskComlete.activeSelf);
			Tap(petal.gameObject);
			Assert.True(petal.GetComponent<Animator>().GetBool("on"));
			Assert.False(petal.hand.activeSelf);
			// Each petal's animation event is sent by message with a frame after it; the task
			// stays open through thirteen petals and closes on the fourteenth.
			petal.gameObject.SendMessage("isPetelAnimStart");
			Host.Frame();
		}
		AssertCloses(7, flower.taskComlete);
	}

	[Fact]
	public void KidsStepTheirBubblesAndCloseWhenAllThreeAreDone()
	{
		GameObject done = Obj();
		Kid1[] kids = new Kid1[3];
		for (int i = 0; i < 3; i++)
		{
			Kid1 kid = kids[i] = Obj<Kid1>(i * 3f - 3f, 0f);
			kid.taskNo = 8;
			kid.kidNo = i;
			kid.bubble = Objs(5, 1);
			kid.taskComplete = done;
			kid.parent = root;
			kid.hand = Obj();
		}
		Run();
		// Each tap moves the single shown bubble one along, from 1 on the first tap to 4 on the
		// fourth.
		for (int tap = 1; tap <= 4; tap++)
		{
			Tap(kids[0].gameObject);
			Assert.Equal(new[] { tap }, Shown(kids[0].bubble));
		}
		// After its fourth tap kid 0 takes no more taps, and the shared task waits for the other
		// two.
		Assert.False(kids[0].collider2D.enabled || TaskLoading.isThisTaskComplete[8]);
		for (int tap = 0; tap < 4; tap++)
		{
			Tap(kids[1].gameObject);
			Tap(kids[2].gameObject);
		}
		AssertCloses(8, done);
	}

	[Fact]
	public void LacesTieOnTheRightOrderAndRestartOnAWrongPress()
	{
		GameObject laces = Obj(), done = Obj(), message = Obj(), buttonParent = Obj();
		LacesButtons[] buttons = new LacesButtons[4];
		for (int i = 0; i < 4; i++)
		{
			LacesButtons b = buttons[i] = Obj<LacesButtons>(i * 2f - 3f, -3f);
			b.taskNo = 9;
			b.buttonNo = i;
			b.correctOrder = new[] { 3, 1, 0, 2 };
			b.laces = laces;
			b.taskComplete = done;
			b.buttonParent = buttonParent;
			b.parent = root;
			b.message = message;
		}
		Run();
		// 3, 1, 2 goes wrong at the third press, where 0 is due, and shows the message; 3, 1, 0
		// hides it again.
		foreach (int i in new[] { 3, 1, 2 }) Tap(buttons[i].gameObject);
		Assert.True(message.activeSelf && buttonParent.GetComponent<Animator>().GetBool("on"));
		foreach (int i in new[] { 3, 1, 0 }) Tap(buttons[i].gameObject);
		Assert.False(message.activeSelf || done.activeSelf);
		Tap(buttons[2].gameObject);
		Assert.False(laces.activeSelf);
		AssertCloses(9, done);
	}

	[Fact]
	public void DialingShowsEachRightDigitAndIgnoresWrongKeys()
	{
		int[] number = { 9, 8, 7, 6, 5, 4, 3, 2 };
		GameObject done = Obj();
		GameObject[] digits = Objs(8);
		NumberDialing[] keys = new NumberDialing[10];
		for (int i = 0; i < 10; i++)
		{
			NumberDialing key = keys[i] = Obj<NumberDialing>(i - 5f, -2f);
			key.taskNo = 10;
			key.keyNumber = i;
			key.OrderOfDialedNumber = number;
			key.dialedNumbers = digits;
			key.taskComplete = done;
			key.parent = root;
		}
		Run();
		for (int i = 0; i < 8; i++)
		{
			// Key 0 is not in the number, so pressing it before each right key must leave the
			// count of shown digits at i.
			Tap(keys[0].gameObject);
			Assert.Equal(i, Shown(digits).Length);
			Tap(keys[number[i]].gameObject);
		}
		AssertCloses(10, done);
	}

	[Fact]
	public void FishTakesOneTapBetweenColliderOnAndOff()
	{
		TapOnFish fish = Obj<TapOnFish>(0f, 0f);
		fish.taskNo = 11;
		fish.fishWithWater = Obj();
		fish.fish = Obj();
		fish.tapWater = Obj();
		fish.taskComplete = Obj();
		fish.parent = root;
		fish.message = Obj();
		Run();
		// Taps before colliderOn or after colliderOff don't count: fishWithWater, checked with
		// Unity's destroyed-object test, still exists after the tap at 733.
		Tap(fish.gameObject);
		fish.gameObject.SendMessage("colliderOn");
		Assert.True(fish.message.activeSelf);
		fish.gameObject.SendMessage("colliderOff");
		Tap(fish.gameObject);
		Assert.True(fish.fishWithWater);
		fish.gameObject.SendMessage("colliderOn");
		// A touch inside the fish's 1x1 box but off centre catches it: fishWithWater is destroyed,
		// the message hides and the tap water shows at the finger's x.
		Touch(TouchPhase.Began, 0.25f, 0.25f);
		Touch(TouchPhase.Ended, 0.25f, 0.25f);
		Assert.False(fish.fishWithWater || fish.message.activeSelf);
		Assert.True(fish.GetComponent<Animator>().GetBool("isFishTaped") && fish.tapWater.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(0.25f, fish.tapWater.transform.position.x, 4);
		AssertCloses(11, fish.taskComplete);
	}

	[Fact]
	public void CancelClosesTheTaskWithoutCompletingIt()
	{
		Obj<Cancel>(0f, 0f).parent = root;
		Run();
		// A tap at the Cancel's position destroys the root and clears the open flag, yet no task
		// slot is marked complete.
		Tap(Obj(0f, 0f));
		Assert.False(root || AppController.isTaskOpen);
		Assert.DoesNotContain(true, TaskLoading.isThisTaskComplete);
	}

	[Fact]
	public void TasksIgnoreInputWhileGameOverOrTheQuitDialogIsOpen()
	{
		Cancel cancel = Obj<Cancel>(0f, 0f);
		cancel.parent = root;
		CoupleKissing kiss = Obj<CoupleKissing>(3f, 0f);
		kiss.taskComplete = Obj();
		kiss.font = new GUIStyle();
		Run();
		// While isGameOver is set, neither the Cancel tap nor a touch on the kiss task has any
		// effect, and no timer label appears.
		MamEntry.isGameOver = true;
		Tap(cancel.gameObject);
		Touch(TouchPhase.Began, 3f, 0f);
		Assert.Empty(Host.labels);
		// The quit dialog flag blocks the same two inputs, and the root survives; with both flags
		// clear the same tap closes it.
		GameplayEscape.isQuitDialog = true;
		MamEntry.isGameOver = false;
		Tap(cancel.gameObject);
		Touch(TouchPhase.Began, 3f, 0f);
		Assert.Empty(Host.labels);
		Assert.True(root);
		GameplayEscape.isQuitDialog = false;
		Tap(cancel.gameObject);
		Assert.False(root);
	}
}
