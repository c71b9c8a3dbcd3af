/// <summary>
/// Tile flags (flip and rotation), stored in the high bits of a tile value.
/// </summary>
[System.FlagsAttribute]
public enum tk2dTileFlags 
{ 
	None 	= 0,
	
	/// <summary>
	/// Flags start at bit 24, leaving the low 24 bits free.
	/// </summary>
	FlipX 	= 0x01000000,
	FlipY 	= 0x02000000,
	Rot90 	= 0x04000000,
}
