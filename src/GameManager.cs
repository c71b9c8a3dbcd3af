using UnityEngine;

/// <summary>
/// The state the rooms share across scenes: one instance for the whole run, made on first use.
/// </summary>
public class GameManager {
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	// Wall cracks: kitchen (walla, wallb), bedroom (wall, wall1), dining room (cr3, cr, cr2).
	public bool walla, wallb, wall, wall1, cr, cr2, cr3;
	// Set while each room's window tool sprays: dining room, bedroom, kitchen.
	public bool spraying, spraying2, spraying3;
	// Stains fading: dining room d1 to d6, bedroom d7 to d12, kitchen f7 to f12.
	public bool d1, d2, d3, d4, d5, d6, d7, d8, d9, d10, d11, d12;
	public bool f7, f8, f9, f10, f11, f12;
	// The last stain done: j in the dining room, k in the bedroom, m in the kitchen.
	public int i, j, k, m, level_info;
	// Where the dragged item was pressed; Drag puts it back there on release.
	public Vector3 is_old_position;
}
