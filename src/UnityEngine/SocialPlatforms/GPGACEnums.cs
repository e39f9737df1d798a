/*
 * Integer codes for an achievement's visibility state and for standard or incremental type.
 */
namespace UnityEngine.SocialPlatforms
{
	internal enum GPGACState : int
	{
		State_Unlocked = 0,
		State_Revealed = 1,
		State_Hidden = 2,
	}

	internal enum GPGACType : int
	{
		Type_Standard = 0,
		Type_Incremental = 1,
	}
}
