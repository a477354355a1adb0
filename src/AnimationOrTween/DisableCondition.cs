namespace AnimationOrTween {

/// <summary>
/// Determines what happens when the animation finishes playing.
/// </summary>
public enum DisableCondition
{
	/// <summary>
	/// Values match Direction: -1 goes with Reverse and 1 with Forward.
	/// </summary>
	DisableAfterReverse = -1,	// Only if direction is set to Reverse
	DoNotDisable = 0,			// Don't disable the game object -- leave it active
	DisableAfterForward = 1,	// Only if direction is set to Forward
}
}
