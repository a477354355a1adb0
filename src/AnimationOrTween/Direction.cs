namespace AnimationOrTween {

/// <summary>
/// Determines what the animation should do when activated.
/// </summary>

public enum Direction
{
	/// <summary>
	/// Toggle is 0, so a Direction field left unset means Toggle.
	/// </summary>
	Reverse = -1,   // Play in reverse
	Toggle = 0,     // Play in the opposite direction
	Forward = 1,    // Play forward
}
}
