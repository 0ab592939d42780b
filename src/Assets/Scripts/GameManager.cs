/*
 * Keeps one shared instance of public counters and flags, and passes ad requests on to
 * TsAdsManager.ShowInterstitial.
 */
using UnityEngine;

public class GameManager {

	public static readonly GameManager Instance = new GameManager();

	public int lv, machine_selection, count, counter, snd;
	public float house_scaling, house_scaling_particle;
	public bool p1, p2, p3, p4, p5, p6, allowToMove, drivermove, finalpoint, pasueinvoke;

	public static void ShowAdInThisScene()
	{
		TsAdsManager.ShowInterstitial();
	}
}
