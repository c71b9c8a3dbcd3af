/*
 * Builds each scene's objects when the engine loads it: Register ties build indices 0 to 6 to
 * builder methods, and Engine.Load runs the matching builder once the old scene's objects are
 * gone. Each builder first makes the holder with the scene's script, then the draggable items, the
 * targets they are dropped on, and the buttons. Buttons aims every button at the holder that the
 * latest Holder call stored, so Holder must come first. Fields such as the trail arrays are filled
 * during the build, before the next Engine.Frame calls the scripts' Start.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scene table: for each scene only what the scripts cannot make for
/// themselves. Every other object that a script looks up is the engine stand-in's blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>The scene's holder: the object with the scene's main script, each button's target.</summary>
	static GameObject holder;

	public static void Register ()
	{
		// Indices 2 to 5 are the rooms in level order, which LoadingScene counts on when it loads
		// SceneNumber + 2; a load by name looks the index up by these names, so "LoadingScene"
		// must match exactly.
		Engine.RegisterScene (0, "main menu", MainMenu);
		Engine.RegisterScene (1, "room select", RoomSelect);
		Engine.RegisterScene (2, "dining room", DiningRoom);
		Engine.RegisterScene (3, "bedroom", Bedroom);
		Engine.RegisterScene (4, "kitchen", Kitchen);
		Engine.RegisterScene (5, "garden", Garden);
		Engine.RegisterScene (6, "LoadingScene", () => Holder ("LoadingScene", typeof (LoadingScene)));
	}

	static void MainMenu ()
	{
		Holder ("main", typeof (main));
		Make ("bg_sound", null, typeof (AudioSource), typeof (BgSoundScript));
		Buttons ("playbtn nextscene", "rateus rateus", "more more");
	}

	static void RoomSelect ()
	{
		Holder ("selectroom", typeof (selectroom));
		// Each room button carries its level as the argument: "3 chooseLevel:3 off" gives ActionUp
		// chooseLevel with argument 3, and the third word makes the button start disabled.
		Buttons ("1 chooseLevel:1 off", "2 chooseLevel:2 off", "3 chooseLevel:3 off", "4 chooseLevel:4 off");
	}

	static void DiningRoom ()
	{
		var scene = Holder ("diningroom-scene", typeof (dine_clean)).GetComponent<dine_clean> ();
		scene.trail = Trails (9);
		scene.traila = Trails (1)[0];
		Make ("bin", "bin", typeof (garbagecollector));
		// Objects made in one Each call share its tag and scripts: these five are tagged "garbage"
		// and draggable, while the bin above is tagged "bin".
		Each ("apple wrapper banana wrapper2 wrapper3", "garbage", typeof (Drag));
		Each ("pizza burger steak", null, typeof (garbagecollector), typeof (Drag));
		Each ("chair1leg chair2leg wall_tool viper1 jharu1", null, typeof (Drag));
		Each ("chair1leg1 chair2leg1 hammer dust dust2 water1 water2 jala1 jala2 wall_crack1 wall_crack2 wall_crack3", null, typeof (garbagecollector));
		Buttons ("light lightson off", "nail nailwork", "onbtn curtainset", "offbtn - off", "walltool wall_repiar",
			"viper viper_lgao off", "jharu jharu_lgao off", "spray window_repiar off", "next nextscene off");
	}

	static void Bedroom ()
	{
		var trails = Holder ("bedroom-scene", typeof (bed_scene), typeof (rend)).GetComponent<rend> ();
		trails.trail1 = Trails (11);
		trails.trail1a = Trails (1)[0];
		Make ("bin1", "bin1", typeof (bedgarbage));
		// Names such as wrapper repeat across rooms without clashing, because a scene load
		// destroys every object not kept by DontDestroyOnLoad before this builder runs.
		Each ("apple1 wrapper banana wrapper2 wrapper3", "garbage1", typeof (Drag));
		Each ("pillow lamp books1 dress2a dress3a bed viper3 jharu3", null, typeof (Drag));
		Each ("pillow1 lamp1 books1a dress2 dress3 hammer bed1a wallcrack1 wallcrack2 dust1 dust2 dust3 water1 jala1a jala2a", null, typeof (bedgarbage));
		Buttons ("nail nailworking", "walltool1 wall_repiaring", "viper2 viper_lgao2 off", "jharu2 jharu_lgao2 off",
			"spray2 window_repiar2 off", "next nextscene off");
	}

	static void Kitchen ()
	{
		var scene = Holder ("kitchwork", typeof (kitchenwork)).GetComponent<kitchenwork> ();
		scene.trail1 = Trails (13);
		scene.trail1b = Trails (1)[0];
		Make ("bin1", "bin1", typeof (kitchencollision));
		Each ("apple wrapper banana wrapper2 wrapper3 wraper4 wraper5 banana1", "garbage2", typeof (Drag));
		Each ("item1 item2 item3 item4 item5 item6 viper3a jharu3a", null, typeof (Drag));
		Each ("item1a item2a item3a item4a item5a item6a hammer wallcrack1a wallcrack2a dust1a dust2a dust3a water1a jala1a1 jala2a1", null, typeof (kitchencollision));
		Buttons ("close1 opendoor off", "door1 offdoors off", "door2 offdoors off", "stove switchoff off", "nail nailandhammer off",
			"walltool1a wall_repiar1", "viper2a viper_lgao2a off", "jharu2a jharu_lgao2a off", "spray2a window_repiar2a off",
			"onbtn tile_repair2a off", "offbtn offbtntile2 off", "next nextscene off");
		// These lookups must come after Buttons: Find then returns the active button made there,
		// whereas called earlier it would make a blank placeholder of that name, and the button
		// would become a second object with the same name.
		scene.viper2a = GameObject.Find ("viper2a");
		scene.jharu2a = GameObject.Find ("jharu2a");
	}

	static void Garden ()
	{
		var scene = Holder ("garden-scene", typeof (garden)).GetComponent<garden> ();
		scene.trail2 = Trails (13);
		scene.trail2a = Trails (1)[0];
		Make ("bin2", "bin2", typeof (GARDENCOLLIDER));
		Each ("leaf1 leaf2 leaf3 leaf4 leaf5 leaf6 leaf7 leaf8 wrapper wrapper2 wrapper3", "garbage3", typeof (Drag));
		Each ("bench1 swing", null, typeof (Drag));
		Each ("bench1a hammer swing1", null, typeof (GARDENCOLLIDER));
		Buttons ("nail nailandhammer2", "next nextscene off");
	}

	static GameObject Holder (string name, params Type[] scripts)
	{
		// Storing the new object in the shared field is what lets the Buttons call later in the
		// same builder target it.
		return holder = Make (name, null, scripts);
	}

	static GameObject Make (string name, string tag, params Type[] scripts)
	{
		var go = new GameObject (name) { tag = tag };
		foreach (var script in scripts) {
			go.AddComponent (script);
		}
		return go;
	}

	static void Each (string names, string tag, params Type[] scripts)
	{
		foreach (var name in names.Split (' ')) {
			Make (name, tag, scripts);
		}
	}

	/// <summary>Each row: "name ActionUp[:argument] [off]", with "-" for no action.</summary>
	static void Buttons (params string[] rows)
	{
		// Example: "1 chooseLevel:1 off" makes a button named 1 with ActionUp chooseLevel and
		// argument 1; a two-word row gives no argument and an enabled button, and any third word,
		// not only "off", disables it.
		foreach (var words in rows.Select (row => row.Split (' '))) {
			var button = Make (words[0], null).AddComponent<tk2dButton> ();
			var action = words[1].Split (':');
			button.target = holder;
			button.ActionUp = action[0] == "-" ? null : action[0];
			// The text after the colon must be an integer, or int.Parse throws and the rest of the
			// build does not run.
			button.argument = action.Length > 1 ? int.Parse (action[1]) : null;
			button.enabled = words.Length < 3;
		}
	}

	static TrailRenderer[] Trails (int count)
	{
		return Enumerable.Range (0, count).Select (_ => new TrailRenderer ()).ToArray ();
	}
}
