/*
 * Drives the riddle, clock, desk, doors, cannons and sheets with the messages Unity would send.
 * Triggers go through Send with g1's collider, and clicks go through OnMouseDown. Typed text and
 * keys are placed in Input before a frame or a message. The helpers at the end build each puzzle
 * and run one frame, so Start has run before the test acts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : GameTest
{
	[Fact]
	public void TheRiddleOpensTakesTheAnswerAndWaterSolvesIt()
	{
		var (g1, area, display, confirm) = Riddle();
		Assert.Equal(new Vector3(0, -26, 0), display.transform.position);
		// The stub's GUI.TextArea appends Input.inputString to the text during this frame's OnGUI,
		// and EndFrame then empties it.
		Input.inputString = "water";
		Host.Frame();
		Click(confirm);
		// The right answer gives stato 2 and moves boxwe to x 200. The display goes back to x -10
		// one frame later.
		Assert.Equal(2, display.stato);
		Assert.Equal(200, GameObject.Find("boxwe").transform.position.x);
		Host.Frame();
		Assert.Equal(-10, display.transform.position.x);
	}

	[Fact]
	public void AWrongAnswerLeavesTheRiddleUnsolvedAndLeavingClosesIt()
	{
		var (g1, area, display, confirm) = Riddle();
		Input.inputString = "fire";
		Host.Frame();
		Click(confirm);
		// A wrong answer leaves stato at 1 and boxwe where it was. Leaving the trigger then gives
		// stato 0 and puts the display back at (-10, -26).
		Assert.Equal(1, display.stato);
		Assert.Equal(0, GameObject.Find("boxwe").transform.position.x);
		Send(area, "OnTriggerExit2D", g1);
		Assert.Equal(0, display.stato);
		Assert.Equal(new Vector3(-10, -26, 0), display.transform.position);
	}

	[Fact]
	public void TheClockZoomsAndTheNumbersPast16SolveIt()
	{
		Numbers numbers = Clock();
		Camera cam = Camera.main;
		Sveglia clock = Add<Sveglia>("Sveglia");
		Collider clockCollider = clock.gameObject.AddComponent<Collider>();
		GameObject arrow = Obj("Freccia1"), box4 = Obj("box4"), camera2 = Obj("camera_2");
		arrow.transform.eulerAngles = new Vector3(0, 0, 90);
		x_on_clock x = Add<x_on_clock>("x");
		// A click on Sveglia zooms the camera to size 2, sets cambia1 and turns the clock's
		// collider off. A click on x undoes the zoom, moves camera_2 and hides x.
		Click(clock);
		Assert.Equal(2, cam.orthographicSize);
		Assert.Equal(new Vector3(-21.87782f, -11.08818f, 0), cam.transform.position);
		Assert.True(numbers.cambia1);
		Assert.False(clockCollider.enabled);
		Click(x);
		Assert.False(clock.done);
		Assert.Equal(5, cam.orthographicSize);
		Assert.Equal(new Vector3(-22.07426f, -13.5264f, 0), camera2.transform.position);
		Assert.False(x.gameObject.active);

		PiuMeno plus = GameObject.Find("+").GetComponent<PiuMeno>();
		// Three clicks on + show sprite 16. The fourth goes past 16 and is expected to reset the
		// camera and to move and straighten Freccia1.
		for (int i = 0; i < 3; ++i) {
			Click(plus);
		}
		Assert.Equal(numbers.num[16], numbers.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0, arrow.transform.position.x);
		Click(plus);
		Assert.Equal(new Vector3(-20, -10, 0), cam.transform.position);
		Assert.Equal(new Vector3(-16.1f, -13.713701f, 0), arrow.transform.position);
		Assert.Equal(0, arrow.transform.eulerAngles.z);
		Host.Frame();
		Assert.False(box4.active);
		// Called directly, so an exception in Update after the solution fails the test; Call would
		// only log it.
		numbers.Update();
	}

	[Fact]
	public void TheNumbersWrapBothWays()
	{
		Numbers numbers = Clock();
		Camera.main.orthographicSize = 2;
		// From 23, + wraps to 0 and keeps the zoom. From 0, - wraps to 23, which is past 16, so
		// the camera resets to size 5 at (-20, -10).
		numbers.n = 23;
		Click(GameObject.Find("+").transform);
		Assert.Equal(0, numbers.n);
		Assert.Equal(numbers.num[0], numbers.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(2, Camera.main.orthographicSize);
		Click(GameObject.Find("-").transform);
		Assert.Equal(23, numbers.n);
		Assert.Equal(numbers.num[23], numbers.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(5, Camera.main.orthographicSize);
		Assert.Equal(new Vector3(-20, -10, 0), Camera.main.transform.position);
	}

	[Fact]
	public void TheDeskZoomsInAndOut()
	{
		Camera cam = MainCamera();
		Zoom_Scriv desk = Add<Zoom_Scriv>("scrivania");
		GameObject g1 = G1();
		Host.Frame();
		Send(desk, "OnTriggerEnter2D", g1);
		Assert.Equal(2, cam.orthographicSize);
		Assert.Equal(new Vector3(-20.90999f, -12.84373f, 0), cam.transform.position);
		Send(desk, "OnTriggerExit2D", g1);
		Assert.Equal(5, cam.orthographicSize);
		Assert.Equal(new Vector3(-20, -10, 0), cam.transform.position);
	}

	[Fact]
	public void ADoorTakesG1ToItsRifOnReturnAndDoor1BreaksTheWall()
	{
		GameObject g1 = G1();
		Porta door = Door(1);
		Lvl5 room = Add<Lvl5>("lvl");
		room.id = 1;
		Host.Frame();
		Send(door, "OnTriggerStay2D", g1);
		Assert.Equal(0, g1.transform.position.x);
		// No frame runs between the two messages, so "return" stays in Input.keys. The stub maps
		// KeyCode.Return to that name.
		Input.keys.Add("return");
		Send(door, "OnTriggerStay2D", g1);
		Assert.Equal(new Vector3(5, 7, 0), g1.transform.position);
		Assert.Null(GameObject.Find("boxmuro"));
		Send(room, "OnTriggerEnter2D", g1);
		Assert.False(room.gameObject.active);
	}

	[Fact]
	public void ADoorWithAnotherIdLeavesTheWall()
	{
		GameObject g1 = G1();
		Porta door = Door(2);
		Host.Frame();
		Input.keys.Add("return");
		Send(door, "OnTriggerStay2D", g1);
		Assert.Equal(new Vector3(5, 7, 0), g1.transform.position);
		Assert.NotNull(GameObject.Find("boxmuro"));
	}

	[Fact]
	public void TheCannonsFireCopiesOfTheirBullets()
	{
		can_js turning = Add<can_js>("can");
		turning.bull = Obj("bull", "bullet");
		turning.bull.AddComponent<Rigidbody2D>();
		cannon fixedCannon = Obj("cannon", x: 10).AddComponent<cannon>();
		fixedCannon.bull = Obj("ball", "ball");
		fixedCannon.bull.AddComponent<Rigidbody2D>();
		// 65 frames advance Time.time by 1.3 seconds at 0.02 each. The two expected copies per
		// cannon are picked out by their "(Clone)" name, since the originals carry the same tags.
		Frames(65);
		GameObject[] bullets = GameObject.FindGameObjectsWithTag("bullet").Where(b => b.name == "bull(Clone)").ToArray();
		Assert.Equal(2, bullets.Length);
		Assert.All(bullets, b => Assert.InRange(b.transform.eulerAngles.z, -40, 49));
		Assert.All(bullets, b => Assert.True(b.rigidbody2D.velocity.x < -6));
		GameObject[] balls = GameObject.FindGameObjectsWithTag("ball").Where(b => b.name == "ball(Clone)").ToArray();
		Assert.Equal(2, balls.Length);
		// Balls appear 4 to the left of the cannon at x 10 and move at (-40, 0).
		Assert.All(balls, b => Assert.Equal(6, b.transform.position.x));
		Assert.All(balls, b => Assert.Equal(new Vector2(-40, 0), b.rigidbody2D.velocity));
	}

	[Fact]
	public void AClickOnASheetSetsItsState()
	{
		Fogli sheet = Add<Fogli>("foglio");
		Fogli1 otherSheet = Add<Fogli1>("foglio_1");
		Click(sheet);
		Click(otherSheet);
		Assert.Equal(1, sheet.stato);
		Assert.Equal(1, otherSheet.stato);
	}

	// g1 inside the riddle's trigger (Lvl5 id 2), with its display and the Confirm button.
	static (GameObject, Lvl5, Display, Confirm) Riddle()
	{
		GameObject g1 = G1();
		Lvl5 area = Add<Lvl5>("enigma");
		area.id = 2;
		Display display = Obj("Display_enigma", x: -10, y: -26).AddComponent<Display>();
		Confirm confirm = Add<Confirm>("Confirm");
		Obj("boxwe");
		Host.Frame();
		Send(area, "OnTriggerEnter2D", g1);
		return (g1, area, display, confirm);
	}

	// The camera, the numbers on "0" with their 24 sprites, and the + and - buttons, started.
	static Numbers Clock()
	{
		MainCamera();
		Numbers numbers = Add<Numbers>("0");
		numbers.gameObject.AddComponent<SpriteRenderer>();
		numbers.num = Enumerable.Range(0, 24).Select(i => new Sprite()).ToArray();
		Add<PiuMeno>("+").id = 1;
		Add<PiuMeno>("-").id = 2;
		Host.Frame();
		return numbers;
	}

	static Porta Door(int id)
	{
		Porta door = Add<Porta>("porta");
		door.id = id;
		door.rif = Obj("rif", x: 5, y: 7);
		Obj("boxmuro");
		return door;
	}
}
