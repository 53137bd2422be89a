/*
 * The two modes Game can hold; Normal is Game's default.
 */
#region enums

public enum GameMode
{
	Normal,
	VR
}

#endregion
