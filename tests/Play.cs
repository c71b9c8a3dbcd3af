/*
 * Drives the game as a player would. Start points the engine's output at a StringWriter, sets
 * level_info and starts the player. Commands feeds it lines of text, and Held and ButtonOn look up
 * scene objects by name. Rooms holds each level's litter with its bin and the script that finishes
 * the room. Parallel test runs are turned off because the engine, the player and PlayerPrefs are
 * static and shared.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the game as the player does: its scene table and its command reader.</summary>
static class Play
{
	/// <summary>Starts the player with this level_info, capturing what it prints.</summary>
	public static StringWriter Start (int levelInfo = 0)
	{
		var output = new StringWriter ();
		// This is set before Player.Start, so startup output such as the music sound lands in this
		// writer.
		Engine.Out = output;
		// Written before the start so that the launch reads it. A value of 0 is one the launch
		// raises to 1.
		PlayerPrefs.SetInt ("level_info", levelInfo);
		Player.Start ();
		return output;
	}

	/// <summary>From the main menu through room select and the loading scene into the room.</summary>
	public static StringWriter Enter (int level, int levelInfo)
	{
		var output = Start (levelInfo);
		// Waiting 2 seconds passes the 1.5-second delay into room select. The click sends the
		// level through the loading scene, and waiting 1 second lets that scene move on.
		Commands ("click playbtn", "wait 2", "click " + level, "wait 1");
		// Index 0 is the main menu and index 1 is room select, so level n lives at index n + 1,
		// and level 1 is at index 2.
		Assert.Equal (level + 1, Engine.SceneIndex);
		return output;
	}

	/// <summary>
	/// An argument may hold several lines, as the Rooms.Play scripts do. Every line becomes one
	/// Player.Run call, in order.
	/// </summary>
	public static void Commands (params string[] lines)
	{
		foreach (var line in lines.SelectMany (l => l.Split ('\n'))) {
			Player.Run (line);
		}
	}

	public static GameObject Held (string name) => Engine.Lookup (name);

	/// <summary>
	/// Reports whether the named object's tk2dButton is enabled, because that button sends its
	/// message only when it is.
	/// </summary>
	public static bool ButtonOn (string name) => Held (name).GetComponent<tk2dButton> ().enabled;
}

/// <summary>Each room's litter and bin, and the commands that play it to its end after the litter, in order.</summary>
static class Rooms
{
	/// <summary>
	/// Indexed by level minus one. Levels 2 and 3 both drop into bin1.
	/// </summary>
	public static readonly (string bin, string[] litter)[] Bins = {
		("bin", new[] { "apple", "wrapper", "banana", "wrapper2", "wrapper3" }),
		("bin1", new[] { "apple1", "wrapper", "banana", "wrapper2", "wrapper3" }),
		("bin1", new[] { "apple", "wrapper", "banana", "wrapper2", "wrapper3", "wraper4", "wraper5", "banana1" }),
		("bin2", new[] { "leaf1", "leaf2", "leaf3", "leaf4", "leaf5", "leaf6", "leaf7", "leaf8", "wrapper", "wrapper2", "wrapper3" }),
	};

	/// <summary>
	/// For level 3 this gives eight commands, from "drag apple bin1" to "drag banana1 bin1", one
	/// for each piece in the listed order.
	/// </summary>
	public static string[] Litter (int level) => Bins[level - 1].litter.Select (piece => $"drag {piece} {Bins[level - 1].bin}").ToArray ();

	/// <summary>
	/// One multi-line script per level, played after the litter. Its waits, such as 20 seconds
	/// after each stain stroke, let each step end before the next one is tried.
	/// </summary>
	public static readonly string[] Play = {
		@"wait 3
click light
drag pizza pizza1
drag burger burger1
drag steak steak1
drag chair1leg chair1leg1
click nail
drag hammer nailani
wait 2
drag chair2leg chair2leg1
click nail
drag hammer nailani1
wait 2
click onbtn
wait 6
click offbtn
wait 3
click onbtn
wait 4
show offbtn
click offbtn
click walltool
drag wall_tool wall_crack3
wait 20
drag wall_tool wall_crack1
wait 20
drag wall_tool wall_crack2
wait 20
click viper
drag viper1 dust
wait 20
drag viper1 dust2
wait 20
drag viper1 water1
wait 20
drag viper1 water2
wait 20
click jharu
drag jharu1 jala1
wait 20
drag jharu1 jala2
wait 20
click spray
click window_tool
click window_tool
click window_tool
click window_tool
click next",
		@"wait 3
drag pillow pillow1
drag lamp lamp1
drag books1 books1a
drag dress2a dress2
drag dress3a dress3
click nail
drag hammer nailani
wait 2
drag bed bed1a
click nail
drag hammer nailani1
wait 2
click walltool1
drag wall_tool1 wallcrack1
wait 20
drag wall_tool1 wallcrack2
wait 20
click viper2
drag viper3 dust1
wait 20
drag viper3 dust2
wait 20
drag viper3 dust3
wait 20
drag viper3 water1
wait 20
click jharu2
drag jharu3 jala1a
wait 20
drag jharu3 jala2a
wait 20
click spray2
click window_tool2
click window_tool2
click window_tool2
click window_tool2
click next",
		@"wait 3
click close1
drag item1 item1a
drag item2 item2a
drag item3 item3a
drag item4 item4a
drag item5 item5a
drag item6 item6a
click door1
click stove
click nail
drag hammer nailani2
wait 2
click walltool1a
drag wall_tool1a wallcrack1a
wait 20
drag wall_tool1a wallcrack2a
wait 20
click viper2a
drag viper3a dust1a
wait 20
drag viper3a dust2a
wait 20
drag viper3a dust3a
wait 20
drag viper3a water1a
wait 20
click jharu2a
drag jharu3a jala1a1
wait 20
drag jharu3a jala2a1
wait 20
click spray2a
click window_tool2a
click window_tool2a
click window_tool2a
click window_tool2a
click onbtn
wait 4
click offbtn
click next",
		@"wait 3
drag bench1 bench1a
click nail
drag hammer nailani2a
wait 2
drag swing swing1
click nail
drag hammer nailani3a
wait 2
click next",
	};
}
