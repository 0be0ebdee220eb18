/*
 * Picks a device tier from the CPU core count, then sets anisotropic filtering and the physics
 * timestep for that tier; GetEPR runs this on first use.
 */
using UnityEngine;

public class EquipmentRate
{
	public enum EPR
	{
		None,
		Low,
		Mid,
		Hight
	}

	public static EPR currentEPR = EPR.None;

	public static void InitERP()
	{
		int processorCount = SystemInfo.processorCount;
		if (processorCount < 2)
		{
			currentEPR = EPR.Low;
		}
		else if (processorCount == 2)
		{
			currentEPR = EPR.Mid;
		}
		else
		{
			currentEPR = EPR.Hight;
		}
		// currentEPR is already set at this point, so GetEPR returns it without calling InitERP
		// again.
		switch (GetEPR())
		{
		case EPR.Low:
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
			QualitySettings.antiAliasing = 0;
			// A 0.03 s step gives about 33 physics updates per second; Mid's 0.025 gives 40 and
			// Hight's 0.02 gives 50.
			Time.fixedDeltaTime = 0.03f;
			break;
		case EPR.Mid:
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
			QualitySettings.antiAliasing = 0;
			Time.fixedDeltaTime = 0.025f;
			break;
		case EPR.Hight:
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
			QualitySettings.antiAliasing = 0;
			Time.fixedDeltaTime = 0.02f;
			break;
		}
	}

	public static EPR GetEPR()
	{
		if (currentEPR == EPR.None)
		{
			InitERP();
		}
		return currentEPR;
	}
}
