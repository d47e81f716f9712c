/*
 * Declares enums and one struct that name numeric codes: in-app purchase results, Android months
 * and dialog results, Google Play game services values, and AdMob banner sizes and IDs. None of
 * them has behaviour. Every enum member has an explicit value, so the numbers define each code,
 * not the declaration order: GPAchievementType and GPAchievementState list members out of numeric
 * order.
 */
using UnityEngine;

public enum GADInAppResolution
{
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
}

public enum AndroidMonth
{
	/// <summary>
	/// Months are zero-based, JANUARY = 0 through DECEMBER = 11, as in java.util.Calendar.
	/// </summary>
	JANUARY = 0,
	FEBRUARY = 1,
	MARCH = 2,
	APRIL = 3,
	MAY = 4,
	JUNE = 5,
	JULY = 6,
	AUGUST = 7,
	SEPTEMBER = 8,
	OCTOBER = 9,
	NOVEMBER = 10,
	DECEMBER = 11
}

public enum AndroidDialogResult
{
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}

/// <summary>
/// Google + behaviours
/// </summary>
public enum GPBoardTimeSpan
{
	TODAY = 0x0,
	WEEK = 0x1,
	ALL_TIME = 0x2
}

public enum GPAchievementType
{
	TYPE_INCREMENTAL = 0x1,
	TYPE_STANDARD = 0x0
}

public enum GPAchievementState 
{
	STATE_HIDDEN = 0x2,
	STATE_REVEALED = 0x1,
	STATE_UNLOCKED = 0x0
}

public enum GPLogLevel
{
	VERBOSE = 0x0,
	INFO = 0x1,
	WARNING = 0x2,
	ERROR = 0x3
}

public enum GPCollectionType
{
	GLOBAL = 0x0,
	FRIENDS = 0x1
}

public enum GPGameRequestType
{
	TYPE_GIFT = 0x1,
	TYPE_WISH = 0x2
}

public enum AdroidActivityResultCodes
{
		RESULT_CANCELED = 0, 
		RESULT_FIRST_USER = 1, 
		/// <summary>
		/// RESULT_OK is -1 and RESULT_CANCELED is 0, as in Android's Activity result constants.
		/// </summary>
		RESULT_OK = -1
}

public enum GPConnectionState
{
	STATE_UNCONFIGURED = 0, 
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3
}

/// <summary>
/// Google AdMob SDK
/// </summary>
public struct AdmobIDs
{
	/// <summary>
	/// A default AdmobIDs value leaves both ID strings null.
	/// </summary>
	public string BannerID; 
	public string InterstitialID;
}

public enum GADBannerSize
{
	BANNER = 0x1,
	SMART_BANNER = 0x2,
	FULL_BANNER = 0x3,
	LEADERBOARD = 0x4,
	MEDIUM_RECTANGLE = 0x5
}
