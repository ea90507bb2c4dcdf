using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// The events that can start a tween. The True and False variants split one event by its state.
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
	/// Reverse and Forward sit at -1 and 1, with Toggle at zero between them.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// This sets how a tween treats a target object that is disabled when it starts.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// We want to do nothing if the target game object is disabled. For example, some games
		/// may choose to track their tutorial status in a disabled game object. In that case
		/// there is little point in executing the same logic twice -- once to disable, and
		/// the second time to hide.
		/// </summary>

		DoNothing,

		/// <summary>
		/// We want to enable the target game object and then play the tween.
		/// </summary>

		EnableThenPlay,

		/// <summary>
		/// We don't really care if the object is enabled or not. It may very well be invisible,
		/// rather than disabled. But we don't want to actually enable it before playing the animation.
		/// This is something you would choose for a trigger that simply shows and hides tooltips.
		/// </summary>

		IgnoreDisabledState,
	}

	/// <summary>
	/// These values match Direction: -1 disables after Reverse and 1 disables after Forward.
	/// </summary>
	public enum DisableCondition
	{
		/// <summary>
		/// The default behaviour -- we want to disable the target object when reversed.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// We want to allow the game to disable the game object later.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// We want to disable the target game object if the tween finished playing in forward direction.
		/// Useful if you want to perform some kind of an action and prefer to disable the object afterwards.
		/// </summary>

		DisableAfterForward = 1,
	}
}
