using UnityEngine;

/// <summary>
/// The wheels upgrade button.
/// </summary>
public class UpgradeWheels : UpgradeButton {
	public void setUpgradeWheels()  {
		GeneralScript generalScript = FindObjectOfType<GeneralScript>();
		showUpgrade(generalScript.rotiUpgrade, generalScript.wheelsPriceArray);
	}
}
