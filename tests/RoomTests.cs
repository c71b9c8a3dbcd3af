/*
 * Plays each room to its end with the Rooms scripts and checks the result. It checks that no error
 * lines appear, that the cue sounds come in order, and which level is unlocked and which scene
 * comes next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests
{
	/// <summary>The sounds that mark a step done, in the order each room plays them.</summary>
	static readonly string[] Cues = {
		"great amazing ham ham great amazing great amazing amazing",
		"great amazing ham ham great amazing great amazing",
		"great amazing ham amazing great amazing",
		"amazing ham great ham amazing",
	};

	/// <summary>Plays the room from its start through its next button, in the order of Rooms in tests/Play.cs.</summary>
	static string PlayRoom (int level)
	{
		// Setting level_info equal to the level makes this the highest room open, so finishing it
		// should unlock the next one.
		var output = Play.Enter (level, level);
		Play.Commands (Rooms.Litter (level));
		Play.Commands (Rooms.Play[level - 1]);
		var lines = output.ToString ().Split ('\n');
		Assert.DoesNotContain (lines, line => line.StartsWith ("[error]"));
		// Substring(8) drops the "[sound] " prefix, leaving great, amazing or ham, which are
		// joined with spaces to compare against Cues.
		var cues = lines.Where (line => line is "[sound] great" or "[sound] amazing" or "[sound] ham").Select (line => line.Substring (8));
		Assert.Equal (Cues[level - 1], string.Join (" ", cues));
		return output.ToString ();
	}

	[Fact]
	public void The_dining_room_played_to_its_end_unlocks_the_bedroom ()
	{
		var output = PlayRoom (1);
		Assert.Contains ("ActionUp offbtntile", output);
		Assert.Equal (2, PlayerPrefs.GetInt ("level_info"));
		// Index 1 is room select, where the game returns after a room.
		Assert.Equal (1, Engine.SceneIndex);
	}

	[Fact]
	public void The_bedroom_played_to_its_end_unlocks_the_kitchen ()
	{
		PlayRoom (2);
		Assert.Equal (3, PlayerPrefs.GetInt ("level_info"));
		Assert.Equal (1, Engine.SceneIndex);
	}

	[Fact]
	public void The_kitchen_played_to_its_end_unlocks_the_garden ()
	{
		PlayRoom (3);
		Assert.Equal (4, PlayerPrefs.GetInt ("level_info"));
		Assert.Equal (1, Engine.SceneIndex);
	}

	[Fact]
	public void The_garden_played_to_its_end_goes_back_to_the_main_menu ()
	{
		var output = PlayRoom (4);
		// The garden, as the last room, goes back to the main menu at index 0 and prints an ad
		// line on the way.
		Assert.Equal (0, Engine.SceneIndex);
		Assert.Contains ("[ad] video", output);
	}
}
