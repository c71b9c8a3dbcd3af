/*
 * Checks the main menu and room select the way a player meets them. Each test starts the player
 * through Play with a level_info and feeds it click, drag and wait commands. It then asserts on
 * the printed output, on PlayerPrefs and on the engine's scene index or name. All of this state is
 * shared, so each test begins with Play.Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Launch_plays_the_music_and_unlocks_the_first_room_only_when_none_is ()
	{
		// Starting with level_info 0 raises it to 1, while the later start with 3 leaves 3 as it
		// is.
		var output = Play.Start (0);
		Assert.Contains ("[sound] bg_sound", output.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("level_info"));

		Play.Start (3);
		Assert.Equal (3, PlayerPrefs.GetInt ("level_info"));
	}

	[Fact]
	public void Play_loads_room_select_after_a_second_and_a_half_keeping_the_music ()
	{
		Play.Start ();
		var music = GameObject.Find ("bg_sound");
		// After 1.4 seconds the menu, index 0, is still showing. Another 0.2 seconds, 1.6 in all,
		// passes the delay and loads room select, index 1.
		Play.Commands ("click playbtn", "wait 1.4");
		Assert.Equal (0, Engine.SceneIndex);

		Play.Commands ("wait 0.2");
		Assert.Equal (1, Engine.SceneIndex);
		// Assert.Same checks for the same object, not a new one with the same name, so the music
		// object lives through the scene change.
		Assert.Same (music, GameObject.Find ("bg_sound"));
	}

	[Fact]
	public void Rate_us_and_more_each_open_their_own_store_page ()
	{
		var output = Play.Start ();
		Play.Commands ("click rateus", "click more");
		// Only lines printed as [url] with an https address count here, and two different ones
		// mean each button opens its own page.
		var urls = output.ToString ().Split ('\n').Where (l => l.StartsWith ("[url] https://")).ToArray ();
		Assert.Equal (2, urls.Length);
		Assert.NotEqual (urls[0], urls[1]);
	}

	[Fact]
	public void Room_select_opens_the_unlocked_rooms_and_keeps_the_others_locked ()
	{
		Play.Start (2);
		Play.Commands ("click playbtn", "wait 2");
		// With level_info 2, rooms 1 and 2 are enabled and 3 and 4 are not. The locks and layers
		// of the open rooms are hidden.
		Assert.True (Play.ButtonOn ("1") && Play.ButtonOn ("2"));
		Assert.False (Play.ButtonOn ("3") || Play.ButtonOn ("4"));
		Assert.All (new[] { "lock1", "lock2", "layer1", "layer2" }, name => Assert.False (Play.Held (name).activeSelf));
		Assert.All (new[] { "lock3", "lock4" }, name => Assert.True (Play.Held (name).activeSelf));

		// Clicking the disabled room 3 does nothing, so a second later room select is still
		// showing.
		Play.Commands ("click 3", "wait 1");
		Assert.Equal (1, Engine.SceneIndex);
	}

	[Fact]
	public void Choosing_a_room_goes_through_the_loading_scene_into_it ()
	{
		Play.Start (3);
		Play.Commands ("click playbtn", "wait 2", "click 3");
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
		Assert.Equal ("LoadingScene", Engine.SceneName);
		// One frame after LoadingScene, the game is at index 4, which is level 3 plus one.
		Engine.Frame ();
		Assert.Equal (4, Engine.SceneIndex);

		Play.Start (3);
		Play.Commands ("click playbtn", "wait 2");
		// Sending chooseLevel with 5, above level_info 3, leaves the game in room select.
		Play.Held ("selectroom").SendMessage ("chooseLevel", 5);
		Play.Commands ("wait 1");
		Assert.Equal (1, Engine.SceneIndex);
	}

	[Fact]
	public void The_player_says_so_for_an_unknown_command_or_name_and_goes_on ()
	{
		var output = Play.Start ();
		Play.Commands ("jump", "click nothing", "drag playbtn nowhere", "wait soon", "click rateus");
		var lines = output.ToString ().Split ('\n');
		// The first two lines come from startup. Each bad command then prints one line in its turn
		// and the player goes on, so rateus still prints its url at index 6.
		Assert.StartsWith ("unknown command: jump", lines[2]);
		Assert.Equal ("no nothing in main menu", lines[3]);
		Assert.Equal ("no nowhere in main menu", lines[4]);
		Assert.StartsWith ("unknown command: wait soon", lines[5]);
		Assert.StartsWith ("[url] ", lines[6]);
	}
}
