using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	[Fact]
	public void LockedDoorOpensOnlyWithTheRequiredItemFromTheInventory()
	{
		foreach (bool withKey in new[] { true, false }) {
			Host.Clear();
			GameObject g1 = Program.BuildScene();
			Host.Frame();
			if (withKey) {
				Send(GameObject.Find("Chiave").transform, "OnTriggerEnter2D", g1);
			}
			Frames(20);
			GameObject.Find("porta_collider").SendMessage("OnCollisionEnter2D", new Collision2D());
			Assert.Equal(withKey, GameObject.Find("door_01").animation.isPlaying);
			Assert.Equal(!withKey, GameObject.Find("door_00").animation.isPlaying);
		}
	}
}
