namespace AnimationOrTween {

/// <summary>
/// Determines what fires the tween
/// </summary>

public enum Trigger
{
	/// <summary>
	/// Values follow declaration order, so reordering changes stored or serialized values.
	/// </summary>
	OnClick,
	OnHover,
	OnPress,
	OnHoverTrue,
	OnHoverFalse,
	OnPressTrue,
	OnPressFalse,
	OnActivate,
	OnActivateTrue,
	OnActivateFalse,
	OnDoubleClick,
	OnSelect,
	OnSelectTrue,
	OnSelectFalse,
}
}
