/*
 * Checks single rules inside the rooms. These are: unlocking only upward, bins closing at the last
 * piece, stains taken in order, four sprays per window, dragging, and the trails' sorting layer.
 * Most tests loop over the rooms, entering each with Play.Enter. They drive it with commands or
 * with messages sent straight to the room's holder object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void Finishing_a_lower_room_again_leaves_the_unlocked_rooms_as_they_are ()
	{
		// Holder objects for levels 1 to 3. Sending nextscene to one and running a frame ends in
		// room select.
		var holders = new[] { "diningroom-scene", "bedroom-scene", "kitchwork" };
		for (int level = 1; level <= 3; level++) {
			// A level_info of 4 is above each of these levels, so finishing one must not lower it
			// to the level plus one.
			Play.Enter (level, 4);
			Play.Held (holders[level - 1]).SendMessage ("nextscene");
			Engine.Frame ();
			Assert.Equal (4, PlayerPrefs.GetInt ("level_info"));
			Assert.Equal (1, Engine.SceneIndex);
		}
	}

	[Fact]
	public void Each_bin_closes_at_its_last_piece_and_counts_a_piece_once ()
	{
		for (int level = 1; level <= 4; level++) {
			Play.Enter (level, level);
			var drops = Rooms.Litter (level);
			// The first piece goes in twice, here and again in the run of all but the last. A
			// repeat that counted would close the bin early.
			Play.Commands (drops[0]);
			Play.Commands (drops.Take (drops.Length - 1).ToArray ());
			Play.Commands ("wait 3");
			Assert.True (Play.Held (Rooms.Bins[level - 1].bin).activeInHierarchy, "room " + level);
			// In room 1 the light button stays disabled until the bin closes.
			if (level == 1) {
				Assert.False (Play.ButtonOn ("light"));
			}

			Play.Commands (drops[^1], "wait 3");
			Assert.False (Play.Held (Rooms.Bins[level - 1].bin).activeInHierarchy, "room " + level);
			if (level == 1) {
				Assert.True (Play.ButtonOn ("light"));
			}
		}
	}

	[Fact]
	public void A_stain_waits_for_the_one_before_it ()
	{
		// For each room: the stain tool, the first and second stains, and the GameManager value
		// read once the second is tried.
		var rooms = new (string tool, string first, string second, Func<bool> started)[] {
			("viper1", "dust", "dust2", () => GameManager.Instance.d2),
			("viper3", "dust1", "dust2", () => GameManager.Instance.d8),
			("viper3a", "dust1a", "dust2a", () => GameManager.Instance.f8),
		};
		for (int level = 1; level <= 3; level++) {
			var (tool, first, second, started) = rooms[level - 1];
			Play.Enter (level, level);
			// Trying the second stain first leaves the value false and the stain's collider
			// enabled, so it can still be hit later.
			Play.Commands ($"drag {tool} {second}");
			Assert.False (started ());
			Assert.True (Play.Held (second).GetComponent<BoxCollider> ().enabled);

			// Waiting 20 seconds lets the first stain finish before the second is tried again.
			Play.Commands ($"drag {tool} {first}", "wait 20", $"drag {tool} {second}");
			Assert.True (started ());
			Play.Commands ("wait 20");
		}
	}

	[Fact]
	public void A_window_is_done_at_the_fourth_spray_and_not_before ()
	{
		var rooms = new (string holder, string spray, string tool, string other, string done)[] {
			("diningroom-scene", "window_repiar", "window_tool", "chair1leg", "next"),
			("bedroom-scene", "window_repiar2", "window_tool2", "pillow", "next"),
			("kitchwork", "window_repiar2a", "window_tool2a", "item1", "onbtn"),
		};
		for (int level = 1; level <= 3; level++) {
			var (holder, spray, tool, other, done) = rooms[level - 1];
			Play.Enter (level, level);
			// The spray message puts the room straight into spraying without playing its earlier
			// steps.
			Play.Held (holder).SendMessage (spray);
			// Pressing another item while spraying leaves the window as it is.
			Play.Commands ($"click {other}", $"click {tool}", $"click {tool}", $"click {tool}");
			// In the kitchen the button enabled by the fourth spray is onbtn rather than next.
			Assert.False (Play.ButtonOn (done), "room " + level);

			Play.Commands ($"click {tool}");
			Assert.True (Play.ButtonOn (done), "room " + level);
		}
	}

	[Fact]
	public void A_dragged_item_follows_the_pointer_and_goes_back_on_release ()
	{
		Play.Enter (1, 1);
		var leg = Play.Held ("chair1leg");
		var drag = leg.GetComponent<Drag> ();
		var heard = "";
		drag.ActionDownEvent += () => heard += "down ";
		drag.ActionMoveEvent += () => heard += "move ";
		drag.ActionUpEvent += () => heard += "up";
		// The position at the start is kept to check that the leg returns to it on release.
		var start = leg.transform.position;

		Engine.Press (leg);
		Engine.Move (leg, new Vector3 (3, 4, 0));
		// Only x and y are compared, since the pointer is given as a point on the plane.
		Assert.Equal ((3f, 4f), (leg.transform.position.x, leg.transform.position.y));
		Engine.Release (leg);
		Assert.Equal (start, leg.transform.position);
		// Each event fires exactly once, in the order press, move and release.
		Assert.Equal ("down move up", heard);
	}

	[Fact]
	public void The_rooms_put_their_trails_on_the_bg_layer ()
	{
		// Open boots scenes by index without Play.Start, so the scene table is registered first.
		Scenes.Register ();
		var dining = Open<dine_clean> (2, "diningroom-scene");
		// Each room's two trail sets are joined into one sequence. The bedroom's trails sit at
		// order 6 and the others at 5.
		OnBg (dining.trail.Append (dining.traila), 5);
		var bedroom = Open<rend> (3, "bedroom-scene");
		OnBg (bedroom.trail1.Append (bedroom.trail1a), 6);
		var kitchen = Open<kitchenwork> (4, "kitchwork");
		OnBg (kitchen.trail1.Append (kitchen.trail1b), 5);
		var garden = Open<garden> (5, "garden-scene");
		OnBg (garden.trail2.Append (garden.trail2a), 5);
	}

	static T Open<T> (int index, string holder) where T : Component
	{
		// One frame runs after the boot, before the holder's component is read.
		Engine.Boot (index);
		Engine.Frame ();
		return Play.Held (holder).GetComponent<T> ();
	}

	static void OnBg (IEnumerable<TrailRenderer> trails, int order)
	{
		Assert.All (trails, trail => Assert.Equal (("bg", order), (trail.sortingLayerName, trail.sortingOrder)));
	}
}
