using UnityEngine;

/// <summary>
/// The fuel upgrade button.
/// </summary>
public class UpgradeFuel : UpgradeButton {
	public void setUpgradeFuel()  {
		GeneralScript generalScript = FindObjectOfType<GeneralScript>();
		showUpgrade(generalScript.combustibilUpgrade, generalScript.fuelPriceArray);
	}
}
