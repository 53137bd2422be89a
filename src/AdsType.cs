/*
 * Declares an enum naming two kinds of ad.
 */
using UnityEngine;
using UnityEngine.UI;

#region enums

public enum AdsType
{
	/// <summary>
	/// With no explicit values, these members are 0 and 1 in order.
	/// </summary>
	AdsType_Intersititial,
	AdsType_fullScreenVideoAd
}

#endregion
