/*
 * Covers player_controller's walking, jumping, jetpack and climbing, along with the switch, bomb,
 * room, set-piece and level-loading scripts. Player and Bomb build their scenes and run one frame
 * so that Start has run. Movement is driven by Input.axes and Input.buttons, which stay held
 * across frames. Results are read from Rigidbody2D velocity, Transform values and the Animator
 * bools the scripts set.
 */
using UnityEngine;
using Xunit;

public class SecondPartTests : GameTest
{
	[Fact]
	public void ThePlayerWalksTurnsAndStops()
	{
		player_controller player = Player();
		Input.axes["Horizontal"] = 1;
		Frames(3);
		Assert.Equal(1, player.transform.localScale.x);
		// Each AddForce of 100 adds 2 at deltaTime 0.02, so 4 after three frames matches two
		// pushes. The turn frame's 2 matches one push against the motion.
		Assert.Equal(4, player.rigidbody2D.velocity.x, 3);
		Input.axes["Horizontal"] = -1;
		Host.Frame();
		Assert.Equal(-1, player.transform.localScale.x);
		Assert.Equal(2, player.rigidbody2D.velocity.x, 3);
		Input.axes["Horizontal"] = 0;
		Host.Frame();
		Assert.Equal(0, player.rigidbody2D.velocity.x);
	}

	[Fact]
	public void ThePlayerJumpsAndFliesWithTheJetpack()
	{
		player_controller player = Player();
		Obj("toes", "ground", 6, -0.55f);
		Input.buttons.Add("Jump");
		Host.Frame();
		Assert.True(player.anim.GetBool("jump"));
		player.gameObject.SendMessage("jump");
		// 18 is jump_force 900 times the 0.02 step of the stub's AddForce.
		Assert.Equal(18, player.rigidbody2D.velocity.y, 3);
		player.jetpack = true;
		Host.Frame();
		Assert.True(player.anim.GetBool("Jetpack"));
		player.gameObject.SendMessage("jet");
		player.gameObject.SendMessage("if_jetpack");
		Assert.Equal(20, player.rigidbody2D.velocity.y, 3);
		Assert.Same(player.jetpack_sprite, player.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void NoJumpInTheAirOrWithTheJetpack()
	{
		player_controller player = Player();
		GameObject floor = GameObject.Find("floor");
		// Raycast skips inactive objects, so with the floor off there is nothing under the feet.
		floor.active = false;
		Input.buttons.Add("Jump");
		Host.Frame();
		Assert.False(player.anim.GetBool("grounded"));
		Assert.False(player.anim.GetBool("jump"));
		floor.active = true;
		player.jetpack = true;
		// GetButtonDown is true only when Jump was not held in the frame before, so an empty frame
		// runs before Jump is pressed again.
		Input.buttons.Clear();
		Host.Frame();
		Input.buttons.Add("Jump");
		Host.Frame();
		Assert.True(player.anim.GetBool("grounded"));
		Assert.False(player.anim.GetBool("jump"));
	}

	[Fact]
	public void ThePlayerClimbsTheLadderWhileOnIt()
	{
		player_controller player = Player();
		player_climb_activate ladder = Add<player_climb_activate>("scala");
		Send(ladder, "OnTriggerStay2D", player.gameObject);
		Input.axes["Vertical"] = 1;
		Frames(2);
		// 0.2 after two frames matches climb_speed 5 times 0.02 per frame. The stay message is
		// sent once, and its effect is expected to last.
		Assert.Equal(0.2f, player.transform.position.y, 3);
		Assert.True(player.anim.GetBool("climb"));
		Assert.True(player.rigidbody2D.isKinematic);
		Input.axes["Vertical"] = -1;
		Host.Frame();
		Assert.Equal(0.1f, player.transform.position.y, 3);
		Send(ladder, "OnTriggerExit2D", player.gameObject);
		Frames(2);
		// After the exit message the Vertical axis, still -1, no longer moves g1, and the body
		// stops being kinematic.
		Assert.Equal(0.1f, player.transform.position.y, 3);
		Assert.False(player.rigidbody2D.isKinematic);
	}

	[Fact]
	public void TheSwitchPlaysItsCutSceneAndTheXButtonEndsIt()
	{
		Camera cam = MainCamera();
		cam.gameObject.AddComponent<camera_events>();
		cam.gameObject.AddComponent<Animation>();
		GameObject evt = Obj("interruttore_evt"), key = Obj("Chiave"), dark = Obj("dark");
		interruttore area = Add<interruttore>("interruttore");
		interruttore_2 lever = Add<interruttore_2>("interruttore_2");
		Collider leverCollider = lever.gameObject.AddComponent<Collider>();
		button_1 button = Add<button_1>("button_1");
		button.chiave = key;
		button.dark = dark;
		x_button_interruttore x = Add<x_button_interruttore>("x_button");
		GameObject g1 = G1();
		Host.Frame();
		// Start is expected to hide the event object, the key and the dark object.
		Assert.False(evt.active || key.active || dark.active);
		Send(area, "OnTriggerStay2D", g1);
		Input.keys.Add("return");
		Host.Frame();
		Assert.False(leverCollider.enabled);
		Assert.True(cam.animation.isPlaying);
		// Sent by hand, since the stub's Animation only sets isPlaying and calls nothing.
		cam.gameObject.SendMessage("activate_00");
		Assert.True(evt.active);
		Click(button);
		Assert.True(key.active && dark.active);
		cam.orthographicSize = 2;
		Click(x);
		Assert.True(leverCollider.enabled);
		// x_button is expected to restore the lever's collider and to put the camera back at (10,
		// 0, -10) with size 5.
		Assert.Equal(new Vector3(10, 0, -10), cam.transform.position);
		Assert.Equal(5, cam.orthographicSize);
		Assert.False(evt.active);
		Send(area, "OnTriggerExit2D", g1);
		Assert.False(lever.on);
	}

	[Fact]
	public void TheBombIsDefusedWithTheScissorsWhileZoomed()
	{
		// Scissors at x 31 are where InventoryTests expects them after they are used from the
		// inventory.
		GameObject g1 = Bomb(31);
		bomb_zoom_enter_exit zone = GameObject.Find("bomba").GetComponent<bomb_zoom_enter_exit>();
		Send(zone, "OnTriggerEnter2D", g1);
		Assert.Equal(1.5f, Camera.main.orthographicSize);
		Assert.Equal(new Vector3(10.11f, 11.99f, -10), Camera.main.transform.position);
		Click(GameObject.Find("rosso").transform);
		Assert.Null(GameObject.Find("rosso"));
		GameObject box = GameObject.Find("box_expand");
		Click(GameObject.Find("blu").transform);
		Assert.True(box.animation.isPlaying);
		box.SendMessage("destroy");
		// The box's destroy message removes the blue wire and both bomb pieces. Add_force then
		// pushes g1 and box_force apart at 30 each.
		Assert.Null(GameObject.Find("blu") ?? GameObject.Find("Bomba_senza_fili") ?? GameObject.Find("blocco_bomba"));
		box.SendMessage("Add_force");
		Assert.Equal(30, g1.rigidbody2D.velocity.x, 3);
		Assert.Equal(-30, GameObject.Find("box_force").rigidbody2D.velocity.x, 3);
		Send(zone, "OnTriggerExit2D", g1);
		Assert.Equal(5, Camera.main.orthographicSize);
		Assert.Equal(new Vector3(13.703f, 10.01f, -10), Camera.main.transform.position);
	}

	[Fact]
	public void AWireClickDoesNothingWithoutTheScissorsOrTheZoom()
	{
		Bomb(0);
		Camera.main.orthographicSize = 1.5f;
		// The first click is zoomed but without scissors at 31, and the second has the scissors
		// but no zoom; both must leave the red wire.
		Click(GameObject.Find("rosso").transform);
		GameObject.Find("forbici_evt").transform.position = new Vector3(31, 0, 0);
		Camera.main.orthographicSize = 5;
		Click(GameObject.Find("rosso").transform);
		Assert.NotNull(GameObject.Find("rosso"));
	}

	[Fact]
	public void TheRoomsAndSetPiecesAnswerG1()
	{
		Camera cam = MainCamera();
		camera_activate room = Obj("stanza", x: 30, y: 12).AddComponent<camera_activate>();
		armadio_approach wardrobe = Add<armadio_approach>("armadio");
		wardrobe.gameObject.AddComponent<SpriteRenderer>();
		wardrobe.img_1 = new Sprite();
		wardrobe.img_2 = new Sprite();
		GameObject obj1 = Obj("obj_1"), obj2 = Obj("obj_2");
		evt_anim scene = Add<evt_anim>("evt");
		scene.gameObject.AddComponent<Animation>();
		loop_anim loop = Add<loop_anim>("loop");
		loop.gameObject.AddComponent<Animation>().isPlaying = true;
		GameObject g1 = G1();
		Host.Frame();
		Assert.False(obj1.active || obj2.active);
		// loop_anim is expected to restart its Animation once it stops.
		loop.animation.isPlaying = false;
		Host.Frame();
		Assert.True(loop.animation.isPlaying);
		Send(room, "OnTriggerEnter2D", g1);
		// The camera goes to the room's x and y, with z -10.
		Assert.Equal(new Vector3(30, 12, -10), cam.transform.position);
		Send(wardrobe, "OnTriggerEnter2D", g1);
		Assert.Same(wardrobe.img_1, wardrobe.GetComponent<SpriteRenderer>().sprite);
		Assert.True(obj1.active && obj2.active);
		Send(wardrobe, "OnTriggerExit2D", g1);
		Assert.Same(wardrobe.img_2, wardrobe.GetComponent<SpriteRenderer>().sprite);
		Assert.False(obj1.active || obj2.active);
		Send(scene, "OnTriggerStay2D", g1);
		Assert.True(scene.animation.isPlaying);
	}

	[Fact]
	public void TheTriggersIgnoreObjectsOtherThanG1()
	{
		Camera cam = MainCamera();
		GameObject box = Obj("box", "box");
		box.AddComponent<Collider2D>();
		camera_activate room = Obj("stanza", x: 30).AddComponent<camera_activate>();
		evt_anim scene = Add<evt_anim>("evt");
		scene.gameObject.AddComponent<Animation>();
		bool loaded = false;
		// The flag records any level load; INF starts one for g1 in the next test.
		Host.buildLevel = n => loaded = true;
		Host.Frame();
		foreach (Component trigger in new Component[] { room, Add<bomb_zoom_enter_exit>("bomba"), Add<inf_par>("INF") }) {
			Send(trigger, "OnTriggerEnter2D", box);
		}
		Send(scene, "OnTriggerStay2D", box);
		Assert.Equal(new Vector3(0, 0, 0), cam.transform.position);
		Assert.Equal(5, cam.orthographicSize);
		Assert.False(scene.animation.isPlaying);
		// Sent by the box, none of the triggers moves or zooms the camera, plays the scene or
		// loads a level.
		Assert.False(loaded);
	}

	[Fact]
	public void LevelTravelKeepsThePosHolderWhichPlacesTheNewG1()
	{
		GameObject g1 = G1();
		pos_holder holder = Add<pos_holder>("pos_holder");
		holder.spawn_num = 2;
		Add<inf_par>("INF");
		int built = -1;
		// Each load first drops every object that is not kept, then runs this builder, so both
		// loads get a fresh g1, 2_sp and PAR.
		Host.buildLevel = n => {
			built = n;
			G1();
			Obj("2_sp", x: 4, y: 5);
			Add<inf_par>("PAR");
			Add<button_load_lvl>("menu").lvl = 1;
		};
		Host.Frame();
		Send(GameObject.Find("INF").transform, "OnTriggerEnter2D", g1);
		Assert.Equal(3, built);
		// The same pos_holder instance survives the load, and the new g1 is expected at 2_sp, the
		// spawn for spawn_num 2.
		Assert.Same(holder.gameObject, GameObject.Find("pos_holder"));
		Assert.Equal(new Vector3(4, 5, 0), GameObject.Find("g1").transform.position);
		// The load removed the old g1, so the new one is looked up.
		Send(GameObject.Find("PAR").transform, "OnTriggerEnter2D", GameObject.Find("g1"));
		// PAR loads level 4, and menu's click loads its lvl, 1.
		Assert.Equal(4, built);
		Click(GameObject.Find("menu").transform);
		Assert.Equal(1, built);
	}

	// g1 on the floor, with its ground point at its feet.
	static player_controller Player()
	{
		GameObject g1 = G1();
		g1.AddComponent<Rigidbody2D>();
		g1.AddComponent<SpriteRenderer>();
		player_controller player = g1.AddComponent<player_controller>();
		player.anim = g1.AddComponent<Animator>();
		player.force = 100;
		player.max_speed = 3;
		player.jump_force = 900;
		player.climb_speed = 5;
		player.jetpack_sprite = new Sprite();
		// By Raycast's slab rule, the floor's box runs from y -1.555 to -0.555 and from x -5 to 5,
		// so its top is 0.005 below the feet at -0.55.
		Obj("feet", "ground", 0, -0.55f).transform.parent = g1.transform;
		GameObject floor = Obj("floor", "box", 0, -1.055f);
		floor.transform.localScale = new Vector3(10, 1, 1);
		floor.AddComponent<Collider2D>();
		Host.Frame();
		return player;
	}

	// The bomb's zone, its wires and exploding box, the camera, and the scissors at x.
	static GameObject Bomb(float scissorsX)
	{
		MainCamera();
		GameObject g1 = G1();
		g1.AddComponent<Rigidbody2D>();
		Add<bomb_zoom_enter_exit>("bomba");
		// Callers pass 31 for scissors that have been used, or 0.
		Obj("forbici_evt", x: scissorsX);
		Add<fili_script>("rosso");
		Add<fili_script>("blu");
		Add<box_exp>("box_expand").gameObject.AddComponent<Animation>();
		Obj("Bomba_senza_fili");
		Obj("blocco_bomba");
		Add<Rigidbody2D>("box_force");
		Host.Frame();
		return g1;
	}
}
