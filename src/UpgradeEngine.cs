using UnityEngine;

/// <summary>
/// The engine upgrade button.
/// </summary>
public class UpgradeEngine : UpgradeButton {
	public void setUpgradeMotor()  {
		GeneralScript generalScript = FindObjectOfType<GeneralScript>();
		showUpgrade(generalScript.motorUpgrade, generalScript.enginePriceArray);
	}
}
