namespace AnimationOrTween
{
	/// <summary>
	/// Used by TweenOrder to determine play when event is triggered.
	/// </summary>
	
	public enum Trigger
	{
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
	
	/// <summary>
	/// Condition that must be met before the tween can execute.
	/// </summary>
	
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
	
	/// <summary>
	/// What to do if the tweened object is disabled.
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction, so -1 pairs with Reverse and 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
	
	/// <summary>
	/// Tween's play direction. Toggle means play forward or reverse based on current value.
	/// </summary>
	
	public enum Direction
	{
		/// <summary>
		/// Signed values allow direction to be used as a multiplier. Toggle is zero and picks a
		/// direction from the current value.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
