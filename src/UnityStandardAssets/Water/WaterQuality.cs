/*
 * Declares water quality levels; values rise with quality, and Low is zero.
 */
using UnityEngine;
using UnityEngine.Rendering;
namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{
		High = 2,
		Medium = 1,
		Low = 0
	}
}
