/*
 * Drives the drag and paint tasks with single-touch taps and drags at world positions, then checks
 * which objects show, which sprites are set and where dragged objects end up. Each test wires its
 * component's public fields onto objects built under Scene's inactive root and calls Run before
 * sending any touch, since nothing under the root has woken until then. Most tests finish with
 * AssertCloses, which expects the root gone a little over three seconds after the task completes.
 */
using UnityEngine;
using Xunit;

/// <summary>The drag and paint tasks.</summary>
public class DragTaskTests : Scene
{
	public DragTaskTests()
	{
		// The base constructor has already reset every static field to its first value, so this
		// setting is not lost; AssertCloses later checks that it went back to false.
		AppController.isTaskOpen = true;
	}

	[Fact]
	public void BoatStepsThroughItsStagesAsEachFoldIsDragged()
	{
		BoatMaking boat = Obj<BoatMaking>();
		boat.taskNo = 1;
		boat.taskComplete = Obj();
		boat.parent = root;
		// Five boat stages with only stage 0 showing, and six hints with 0 and 1 showing, from
		// Objs' count and number made active.
		boat.boatTask = Objs(5, 1);
		boat.boatTaskHint = Objs(6, 2);
		// d and e are the two drop targets; every part lands on one of them, and p10 is given
		// both.
		GameObject d = Obj(0f, 3f), e = Obj(3f, 3f);
		MakingPart0 p0 = Obj<MakingPart0>(-6f, -3f);
		p0.hand = Obj();
		p0.destinationObj = d;
		MakingPart01 p01 = Obj<MakingPart01>(-4f, -3f);
		p01.hand = Obj();
		p01.destinationObj = d;
		MakingPart10 p10 = Obj<MakingPart10>(-2f, -3f);
		p10.destinationObj1 = d;
		p10.destinationObj2 = e;
		MakingPart20 p20 = Obj<MakingPart20>(0f, -3f);
		MakingPart30 p30 = Obj<MakingPart30>(2f, -3f);
		MakingPart31 p31 = Obj<MakingPart31>(4f, -3f);
		p20.destinationObj = p30.destinationObj = d;
		p31.destinationObj = e;
		Run();
		Drag(p0.gameObject, d);
		Assert.Equal(new[] { 1 }, Shown(boat.boatTaskHint));
		Assert.Equal(new[] { 0 }, Shown(boat.boatTask));
		Drag(p01.gameObject, d);
		Assert.Equal(new[] { 2 }, Shown(boat.boatTaskHint));
		// A p10 drag ending on e already brings stage 1; hint 3 is checked only after the drag at
		// 45, which passes over d before ending on e.
		Drag(p10.gameObject, e);
		Assert.Equal(new[] { 1 }, Shown(boat.boatTask));
		Drag(p10.gameObject, d, e);
		Assert.Equal(new[] { 3 }, Shown(boat.boatTaskHint));
		Drag(p20.gameObject, d);
		// p20 shows hints 4 and 5 together; p30 then leaves only 5 and brings stage 3, and p31
		// clears the hints and shows stage 4.
		Assert.Equal(new[] { 4, 5 }, Shown(boat.boatTaskHint));
		Drag(p30.gameObject, d);
		Assert.Equal(new[] { 5 }, Shown(boat.boatTaskHint));
		Assert.Equal(new[] { 3 }, Shown(boat.boatTask));
		Drag(p31.gameObject, e);
		Assert.Equal(new[] { 4 }, Shown(boat.boatTask));
		Assert.Empty(Shown(boat.boatTaskHint));
		AssertCloses(1, boat.taskComplete);
	}

	[Fact]
	public void ButterflyPartsTakeOnlyTheirOwnColour()
	{
		TaskComplete task = Obj<TaskComplete>();
		task.taskNo = 3;
		task.parent = root;
		task.taskComplete = Obj();
		GameObject[] highlights = Objs(6);
		Obj<SelectedColor>().colors = highlights;
		ColorSelection[] palette = new ColorSelection[2];
		for (int c = 0; c < 2; c++)
		{
			palette[c] = Obj<ColorSelection>(c * 2f - 6f, 3f);
			palette[c].color = c;
			palette[c].colors = highlights;
		}
		// Thirteen part numbers, one per part, not contiguous; the task stays open after colour 0
		// paints the twelve parts that want it, and closes once part 0 takes colour 1.
		int[] counted = { 0, 5, 6, 7, 8, 9, 11, 12, 14, 15, 16, 17, 18 };
		PaintThePart[] parts = new PaintThePart[counted.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			PaintThePart part = parts[i] = Obj<PaintThePart>(i - 6f, -2f);
			part.butterFlyPartNo = counted[i];
			// Only the first part wants colour 1, so tapping it while colour 0 is selected must
			// leave its sprite empty, here and again after the loop at 89.
			part.partColorNo = i == 0 ? 1 : 0;
			part.partColorSp = new Sprite();
			part.partParent = part.gameObject;
		}
		Run();
		Tap(palette[0].gameObject);
		Tap(parts[0].gameObject);
		Assert.Null(parts[0].GetComponent<SpriteRenderer>().sprite);
		// Selecting a palette entry shows just the highlight of the same index; at 94, colour 1
		// leaves only highlight 1.
		Assert.Equal(new[] { 0 }, Shown(highlights));
		foreach (PaintThePart part in parts) Tap(part.gameObject);
		Assert.Null(parts[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(parts[1].partColorSp, parts[1].GetComponent<SpriteRenderer>().sprite);
		Assert.False(task.taskComplete.activeSelf);
		Tap(palette[1].gameObject);
		Assert.Equal(new[] { 1 }, Shown(highlights));
		Tap(parts[0].gameObject);
		AssertCloses(3, task.taskComplete);
	}

	[Fact]
	public void FlowersDraggedIntoTheVaseShowThereAndFourCloseIt()
	{
		Vase vase = Obj<Vase>(0f, 3f);
		vase.taskNo = 6;
		vase.parent = root;
		vase.taskComlete = Obj();
		// All four in-vase flowers start active; the empty check after Run shows that the first
		// frame hides them.
		GameObject[] inVase = Objs(4, 4);
		Flower[] flowers = new Flower[4];
		for (int i = 0; i < 4; i++)
		{
			Flower flower = flowers[i] = Obj<Flower>(i * 2f - 3f, -3f);
			flower.vase = vase.gameObject;
			flower.vaseFlowerNumber = inVase;
			flower.flowerNo = i;
			flower.hand = Obj();
		}
		Run();
		Assert.Empty(Shown(inVase));
		// A flower dropped away from the vase stays at the drop point, x -5, not at its start of x
		// -3.
		Drag(flowers[0].gameObject, Obj(-5f, 0f));
		Assert.Equal(-5f, flowers[0].transform.position.x, 4);
		foreach (Flower flower in flowers) Drag(flower.gameObject, vase.gameObject);
		Assert.Equal(new[] { 0, 1, 2, 3 }, Shown(inVase));
		Assert.DoesNotContain(flowers, f => f.gameObject.activeSelf);
		AssertCloses(6, vase.taskComlete);
	}

	[Fact]
	public void LipstickFollowsTheFingerAndFourPartsCloseIt()
	{
		LipStickComplete lips = Obj<LipStickComplete>();
		lips.taskNo = 12;
		lips.parent = root;
		lips.taskComlete = Obj();
		GameObject stick = new GameObject("stick");
		LipsStick[] parts = new LipsStick[4];
		for (int i = 0; i < 4; i++)
		{
			parts[i] = Obj<LipsStick>(i * 2f - 3f, 0f);
			parts[i].lipsStickNo = i;
			parts[i].lipStick = stick;
			parts[i].hand = Obj();
		}
		Run();
		// A touch beginning at (1.5, 2), on none of the parts, already moves the stick to the
		// finger's height.
		Touch(TouchPhase.Began, 1.5f, 2f);
		Assert.Equal(2f, stick.transform.position.y, 4);
		foreach (LipsStick part in parts)
		{
			Assert.False(part.GetComponent<SpriteRenderer>().enabled || lips.taskComlete.activeSelf);
			Tap(part.gameObject);
			Assert.True(part.GetComponent<SpriteRenderer>().enabled);
		}
		AssertCloses(12, lips.taskComlete);
	}

	[Fact]
	public void MascaraHeldOverALashStraightensItAndReturns()
	{
		Maskara brush = Obj<Maskara>(0f, -3f);
		brush.taskNo = 13;
		brush.eyeLash = new GameObject[4];
		brush.startTime = new float[4];
		brush.straightEyeLash = new Sprite[4];
		brush.isTaskComplete = new bool[4];
		for (int i = 0; i < 4; i++)
		{
			brush.eyeLash[i] = Obj(i * 2f - 3f, 2f);
			brush.straightEyeLash[i] = new Sprite();
		}
		brush.parent = root;
		brush.taskComplete = Obj();
		brush.hand = Obj();
		Run();
		// A drag with one moved frame over lash 0 leaves it unstraightened; the brush still
		// returns to its start at y -3 and the hand shows.
		Drag(brush.gameObject, brush.eyeLash[0]);
		Assert.Null(brush.eyeLash[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(-3f, brush.transform.position.y, 4);
		Assert.True(brush.hand.activeSelf);
		for (int i = 0; i < 4; i++)
		{
			Touch(TouchPhase.Began, brush.gameObject);
			// Sixteen frames over the lash, just over half a second at the 30 frames a second Wait
			// counts with, are enough to straighten it.
			for (int frame = 0; frame < 16; frame++) Touch(TouchPhase.Moved, brush.eyeLash[i]);
			Touch(TouchPhase.Ended, brush.eyeLash[i]);
			Assert.Same(brush.straightEyeLash[i], brush.eyeLash[i].GetComponent<SpriteRenderer>().sprite);
		}
		Assert.Equal(-3f, brush.transform.position.y, 4);
		AssertCloses(13, brush.taskComplete);
	}

	[Fact]
	public void NailsTouchedShowPaintedAndFiveCloseIt()
	{
		NailPolishComplete nails = Obj<NailPolishComplete>();
		nails.taskNo = 14;
		nails.parent = root;
		nails.taskComlete = Obj();
		// The brush is built outside the root with no components, and each tapped nail pulls it to
		// that nail's x.
		GameObject brush = new GameObject("brush");
		NailPolish[] nailList = new NailPolish[5];
		for (int i = 0; i < 5; i++)
		{
			nailList[i] = Obj<NailPolish>(i * 2f - 4f, 0f);
			nailList[i].nailNo = i;
			nailList[i].brush = brush;
			nailList[i].hand = Obj();
		}
		Run();
		foreach (NailPolish nail in nailList)
		{
			Assert.False(nail.GetComponent<SpriteRenderer>().enabled || nails.taskComlete.activeSelf);
			Tap(nail.gameObject);
			Assert.True(nail.GetComponent<SpriteRenderer>().enabled);
			Assert.Equal(nail.transform.position.x, brush.transform.position.x, 4);
		}
		AssertCloses(14, nails.taskComlete);
	}

	[Fact]
	public void PencilsSharpenInTurnAndBothCloseIt()
	{
		SharpnerHandel handle = Obj<SharpnerHandel>(5f, 0f);
		GameObject slot = Obj(2f, 2f), hint = Obj(), hand = Obj();
		GameObject[] inSlot = Objs(2);
		handle.taskNo = 15;
		// Shavings and handle objects start hidden; the two pencils share the slot, the in-slot
		// pencils, the hand and the hint.
		handle.pencilWaste = Objs(2);
		handle.handele = Objs(2);
		handle.sharpnerPencil = inSlot;
		handle.taskComplete = Obj();
		handle.parent = root;
		handle.hand = Obj();
		Pencil1 pencil1 = Obj<Pencil1>(-4f, -2f);
		Pencil2 pencil2 = Obj<Pencil2>(-2f, -2f);
		handle.Pencil = new[] { pencil1.gameObject, pencil2.gameObject };
		pencil1.sharpnerPencilParent = pencil2.sharpnerPencilParent = slot;
		pencil1.sharpnerPencil = pencil2.sharpnerPencil = inSlot;
		pencil1.pencil2 = pencil2.gameObject;
		pencil2.pencil1 = pencil1.gameObject;
		pencil1.hand = pencil2.hand = hand;
		pencil1.sharpnerHint = pencil2.sharpnerHint = hint;
		pencil2.pencilNo = 1;
		Run();
		Tap(handle.gameObject);
		Assert.Empty(Shown(handle.handele));
		Drag(pencil1.gameObject, slot);
		// Dropping pencil 1 hides it and shows its in-slot copy and the hint, while pencil 2's
		// collider is off so it can't be picked up.
		Assert.False(pencil1.gameObject.activeSelf || pencil2.collider2D.enabled);
		Assert.True(inSlot[0].activeSelf && hint.activeSelf);
		// Three turns show the first shavings without finishing; the fourth, at 246, sets the
		// in-slot pencil's "on" and re-enables pencil 2.
		for (int tap = 0; tap < 3; tap++) Tap(handle.gameObject);
		Assert.True(handle.pencilWaste[0].activeSelf);
		Assert.False(inSlot[0].GetComponent<Animator>().GetBool("on"));
		Tap(handle.gameObject);
		Assert.True(inSlot[0].GetComponent<Animator>().GetBool("on") && pencil2.collider2D.enabled);
		Drag(pencil2.gameObject, slot);
		Assert.True(inSlot[1].activeSelf);
		// The second pencil finishes on the third turn, one fewer than the first, and that closes
		// the task.
		Tap(handle.gameObject);
		Tap(handle.gameObject);
		Assert.False(inSlot[1].GetComponent<Animator>().GetBool("on"));
		Tap(handle.gameObject);
		Assert.True(inSlot[1].GetComponent<Animator>().GetBool("on"));
		AssertCloses(15, handle.taskComplete);
	}

	[Fact]
	public void RazorRemovesTheHairsItPassesAndReturns()
	{
		Razer razor = Obj<Razer>(0f, -3f);
		razor.taskNo = 16;
		razor.legHair = new GameObject[7];
		for (int i = 0; i < 7; i++) razor.legHair[i] = Obj(i * 2f - 6f, 2f);
		razor.razer = razor.gameObject;
		razor.hairRemove = new bool[7];
		razor.parent = root;
		(razor.taskComplete = Obj()).SetActive(false);
		razor.hand = Obj();
		Run();
		// A drag over hairs 0 to 2 hides just those three, then the razor returns to y -3 with its
		// hand showing.
		Drag(razor.gameObject, razor.legHair[0], razor.legHair[1], razor.legHair[2]);
		Assert.Equal(new[] { 3, 4, 5, 6 }, Shown(razor.legHair));
		Assert.Equal(-3f, razor.transform.position.y, 4);
		Assert.True(razor.hand.activeSelf);
		Drag(razor.gameObject, razor.legHair[3], razor.legHair[4], razor.legHair[5], razor.legHair[6]);
		Assert.Empty(Shown(razor.legHair));
		AssertCloses(16, razor.taskComplete);
	}

	[Fact]
	public void TheThirdStickerWaitsForTheFirstTwo()
	{
		StickerComplete book = Obj<StickerComplete>();
		book.taskNo = 17;
		book.parent = root;
		book.taskComlete = Obj();
		GameObject[] slots = { Obj(-3f, 3f), Obj(0f, 3f), Obj(3f, 3f) };
		Sticker[] stickers = new Sticker[3];
		for (int i = 0; i < 3; i++)
		{
			stickers[i] = Obj<Sticker>(i * 3f - 3f, -3f);
			stickers[i].bookSticker = slots;
			stickers[i].stickers = new[] { new Sprite(), new Sprite(), new Sprite() };
			stickers[i].stickerNo = i;
			stickers[i].hand = Obj();
		}
		Run();
		// Sticker 2, dropped before the first two are placed, stays active and goes back to y -3.
		Drag(stickers[2].gameObject, slots[2]);
		Assert.True(stickers[2].gameObject.activeSelf);
		Assert.Equal(-3f, stickers[2].transform.position.y, 4);
		Drag(stickers[0].gameObject, slots[0]);
		Drag(stickers[1].gameObject, slots[1]);
		Assert.Same(stickers[1].stickers[1], slots[1].GetComponent<SpriteRenderer>().sprite);
		// After the first two stickers the book's animator is set "on" while the task stays open.
		Assert.True(book.GetComponent<Animator>().GetBool("on"));
		Assert.False(book.taskComlete.activeSelf);
		Drag(stickers[2].gameObject, slots[2]);
		AssertCloses(17, book.taskComlete);
	}

	[Fact]
	public void BoardTakesEachLetterOnItsSlotAndTenCloseIt()
	{
		WritingBoardComplete board = Obj<WritingBoardComplete>();
		board.taskNo = 18;
		board.parent = root;
		board.taskComlete = Obj();
		GameObject[] slots = new GameObject[10];
		Sprite[] sprites = new Sprite[10];
		WriteOnBoard[] letters = new WriteOnBoard[10];
		for (int i = 0; i < 10; i++)
		{
			// Slot i sits straight above letter i, 1.5 units apart in x from -7 to 6.5, inside the
			// camera's width.
			slots[i] = Obj(i * 1.5f - 7f, 3f);
			sprites[i] = new Sprite();
			letters[i] = Obj<WriteOnBoard>(i * 1.5f - 7f, -3f);
			letters[i].boardLatters = slots;
			letters[i].latters = sprites;
			letters[i].latterNo = i;
			letters[i].hand = Obj();
		}
		Run();
		// Letter 0 dropped on slot 1 is refused and the slot keeps no sprite; each letter takes
		// its sprite on the slot of its own index at 337.
		Drag(letters[0].gameObject, slots[1]);
		Assert.Null(slots[1].GetComponent<SpriteRenderer>().sprite);
		for (int i = 0; i < 10; i++)
		{
			Assert.False(board.taskComlete.activeSelf);
			Drag(letters[i].gameObject, slots[i]);
			Assert.Same(sprites[i], slots[i].GetComponent<SpriteRenderer>().sprite);
		}
		AssertCloses(18, board.taskComlete);
	}

	[Fact]
	public void BoundedDragStaysInItsLimitsAndReturns()
	{
		StartingPoint point = Obj<StartingPoint>(0f, 0f);
		point.minX = -1f;
		point.maxX = 1f;
		point.miny = -2f;
		point.maxy = 2f;
		Run();
		Touch(TouchPhase.Began, 0f, 0f);
		// With x limits [-1, 1] and y limits [-2, 2], a finger at (3, 1) puts the point at (1, 1):
		// x clamped to maxX, y already inside; y -3 at 355 stops at miny, -2.
		Touch(TouchPhase.Moved, 3f, 1f);
		Assert.Equal(1f, point.transform.position.x);
		Assert.Equal(1f, point.transform.position.y, 4);
		Touch(TouchPhase.Moved, -0.5f, -3f);
		Assert.Equal(-2f, point.transform.position.y);
		Touch(TouchPhase.Ended, -0.5f, -3f);
		Assert.Equal(0f, point.transform.position.x);
	}
}
