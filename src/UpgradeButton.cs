using UnityEngine;

/// <summary>
/// An upgrade button: shows its part's level out of 5, and the price of the next level below 5, in
/// the TextMesh of its object.
/// </summary>
public class UpgradeButton : MonoBehaviour {
	protected void showUpgrade(int level, int[] priceArray)  {
		string text = level + "/5";
		if(level<5)  {
			text += " " + priceArray[level+1];
		}
		GetComponent<TextMesh>().text = text;
	}
}
