using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	[Fact]
	public void LockedDoorOpensOnlyWithTheRequiredItemFromTheInventory()
	{
		foreach (bool withKey in new[] { true, false }) {
			// The constructor clears only once, so each pass clears again before rebuilding the
			// scene.
			Host.Clear();
			GameObject g1 = Program.BuildScene();
			Host.Frame();
			if (withKey) {
				Send(GameObject.Find("Chiave").transform, "OnTriggerEnter2D", g1);
			}
			Frames(20);
			GameObject.Find("porta_collider").SendMessage("OnCollisionEnter2D", new Collision2D());
			// With the key the door_01 leaf plays, and without it door_00 does; the two never play
			// together.
			Assert.Equal(withKey, GameObject.Find("door_01").animation.isPlaying);
			Assert.Equal(!withKey, GameObject.Find("door_00").animation.isPlaying);
		}
	}

	[Fact]
	public void PickUpsFillTheInventoryWhichOpensUsesItemsAndPassesItsList()
	{
		GameObject g1 = Program.BuildScene();
		g1.AddComponent<Rigidbody2D>();
		player_controller player = g1.AddComponent<player_controller>();
		player.anim = g1.AddComponent<Animator>();
		Add<oggetto_click>("Scala", "scala");
		Add<obj_pick>("Forbici", "forbici");
		Add<obj_pick>("Jetpack", "jetpack");
		GameObject ladder = Obj("Scala lunga"), scissors = Obj("forbici_evt");
		remove_jet jetRemover = Add<remove_jet>("remove_jet");
		Host.Frame();
		Send(GameObject.Find("Chiave").transform, "OnTriggerEnter2D", g1);
		Click(GameObject.Find("Scala").transform);
		Send(GameObject.Find("Forbici").transform, "OnTriggerEnter2D", g1);
		Send(GameObject.Find("Jetpack").transform, "OnTriggerEnter2D", g1);
		Assert.True(player.jetpack);
		Assert.Null(GameObject.Find("Scala"));

		inv inventory = Inventory();
		Input.keys.Add("i");
		Host.Frame();
		Texture[] icons = inventory.img_list;
		var slots = GUI.drawn.Where(d => d.image == inventory.imInventary).Select(d => d.position).ToList();
		Assert.Equal(6, slots.Count);
		// Items are picked in the order Chiave, Scala, Forbici, Jetpack. They are expected in the
		// first four slots with icons 0, 1, 2 and 4, while six slot backgrounds are drawn.
		Assert.Equal(new[] { (slots[0], icons[0]), (slots[1], icons[1]), (slots[2], icons[2]), (slots[3], icons[4]) }, GUI.drawn.Where(d => d.image != inventory.imInventary));

		// Slot 2 holds Scala, whose use moves "Scala lunga". Once Scala is gone, Forbici moves up
		// into slot 2, so the same click then uses the scissors, which stay listed.
		ClickSlot(2);
		Assert.Equal(new Vector3(-18.11f, 0.7f, 0), ladder.transform.position);
		Assert.Equal(0, scissors.transform.position.x);
		ClickSlot(2);
		Assert.Equal(31, scissors.transform.position.x);
		Send(jetRemover, "OnTriggerEnter2D", g1);
		Send(jetRemover, "OnTriggerEnter2D", g1);
		Assert.False(player.jetpack);
		Assert.Equal(2, inventory.n_ogg);
		Assert.Equal(new[] { null, "Chiave", "Forbici", "null", "null", "null", "null" }, inventory.oggetti);
		Frames(15);
		Assert.Equal(inventory.oggetti, GameObject.Find("inv_c").GetComponent<inv_sec>().obj_list);
	}

	[Fact]
	public void ClearingAnItemMovesEveryLaterItemUpASlot()
	{
		Program.BuildScene();
		Host.Frame();
		inv inventory = Inventory();
		foreach (string item in new[] { "A", "B", "C", "D", "E", "F" }) {
			inventory.addOb(item);
		}
		inventory.clearOb("A");
		// Index 0 stays null, B to F each move up one slot, and the freed last slot holds the
		// string "null".
		Assert.Equal(new[] { null, "B", "C", "D", "E", "F", "null" }, inventory.oggetti);
		Assert.Equal(5, inventory.n_ogg);
	}

	[Fact]
	public void AClickUsesOnlyTheItemUnderTheMouseOfTheOpenInventory()
	{
		Program.BuildScene();
		GameObject ladder = Obj("Scala lunga");
		Host.Frame();
		inv inventory = Inventory();
		inventory.addOb("Chiave");
		inventory.addOb("Scala");
		ClickSlot(2);
		Input.keys.Add("i");
		Host.Frame();
		ClickSlot(1);
		Input.mousePosition = new Vector3(10, 10, 0);
		Input.mouseButton0 = true;
		Host.Frame();
		Assert.Equal(0, ladder.transform.position.x);
		Assert.Equal(new[] { null, "Chiave", "Scala", "null", "null", "null", "null" }, inventory.oggetti);
	}

	static inv Inventory()
	{
		return GameObject.Find("Camera").GetComponent<inv>();
	}

	// A click at the middle of a slot of the 800 by 600 screen: slots 1 and 2 on the first row, mouse y from the bottom.
	static void ClickSlot(int slot)
	{
		// Slot 1 gives i 1, j 1 and the mouse at (360, 330). Slot 2 gives (440, 330), and slot 3
		// starts the next row at (360, 270).
		int i = (slot + 1) / 2, j = slot - (i - 1) * 2;
		Input.mousePosition = new Vector3(80 * j + 280, 390 - 60 * i, 0);
		Input.mouseButton0 = true;
		Host.Frame();
	}
}
