/*
 * Holds global values shared across scenes, such as the sorting counter that drag8 increments.
 * ResetAll restores each field to its starting value.
 */
using UnityEngine;

public class StaticVariables 
{
	public static bool isDragTrue=false;
	public static int sortNumber = 15;
	public static int passengerNumberInbus=0;
	public static bool isBusMoved=false;
	public static bool onBullBoard=false;
	public static int ballNumber=0;

    public static void ResetAll()
	{
		isDragTrue=false;
		sortNumber=15;
		passengerNumberInbus=0;
		isBusMoved=false;
		onBullBoard=false;
		ballNumber=0;
	}

}
