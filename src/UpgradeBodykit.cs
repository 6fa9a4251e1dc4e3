using UnityEngine;

/// <summary>
/// The bodykit upgrade button.
/// </summary>
public class UpgradeBodykit : UpgradeButton {
	public void setUpgradeBodykit()  {
		GeneralScript generalScript = FindObjectOfType<GeneralScript>();
		showUpgrade(generalScript.caroserieUpgrade, generalScript.bodykitPriceArray);
	}
}
