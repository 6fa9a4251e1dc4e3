using UnityEngine;

/// <summary>
/// Turns the camera toward the upgrade part last bought. The rotation kept for that part becomes
/// the camera's default, and cameraInAnimation stays true until the camera is there.
/// </summary>
public class CameraAnimationUpgrade : MonoBehaviour {
	public bool cameraInAnimation;
	public Vector3 caroserieRotation = new Vector3(0,-5,0);
	public Vector3 motorRotation = new Vector3(5,0,0);
	public Vector3 combustibilRotation = new Vector3(0,5,0);
	public Vector3 roataRotation = new Vector3(-5,0,0);
	/// Degrees a second.
	public float rotationSpeed = 20;
	Vector3 defaultRotation;
	Vector3 rotation;

	/// part is "Caroserie", "Motor", "Combustibil" or "Roata".
	public void setCameraDefaultRotation(string part)  {
		if(part=="Caroserie")  {
			defaultRotation=caroserieRotation;
		}
		if(part=="Motor")  {
			defaultRotation=motorRotation;
		}
		if(part=="Combustibil")  {
			defaultRotation=combustibilRotation;
		}
		if(part=="Roata")  {
			defaultRotation=roataRotation;
		}
		cameraInAnimation=true;
	}

	void Update()  {
		if(cameraInAnimation)  {
			rotation=Vector3.MoveTowards(rotation,defaultRotation,rotationSpeed*Time.deltaTime);
			transform.localEulerAngles=rotation;
			cameraInAnimation=rotation!=defaultRotation;
		}
	}
}
