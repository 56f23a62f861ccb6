/*
 * Forwards button clicks and presses to the vehicle controller, picking the action from the
 * GameObject's name; the Gear button flips the label between F and B, which Race later reads to
 * pick the throttle direction.
 */
using UnityEngine;

public class InputButtons : MonoBehaviour {


	public VehicleControl MC;
	public UILabel GLabel;


	private void Start() {
	}

	private void Update() {
	}

	private void OnClick() {

		switch(	transform.name ) {
			case "Gear":
			if(GLabel.text=="F") {
				GLabel.text="B";
			} else {
				GLabel.text="F";
			}
			break;


		}
	}

	private void OnPress(bool isDown) {

		switch(	transform.name ) {
		case "Race":
			// Label "F" gives throttle 1, any other text gives -1; release sends 0.
			if(isDown) {
				if(GLabel.text=="F") 
					MC.Accelarator(1);
				else MC.Accelarator(-1);
			} else {
				MC.Accelarator(0);
			}
			break;
		case "Break":
			if(isDown) {
				MC.Break(true);
			} else {
				MC.Break(false);
			}
			break;
		case "Left":
			// Left sends -1 and Right 1; releasing either resets steering to 0.
			if(isDown) {
				MC.Direction(-1);
			} else {
				MC.Direction(0);
			}
			break;
		case "Right":
			if(isDown) {
				Debug.Log("Press");
				MC.Direction(1);
			} else {
				MC.Direction(0);
			}
			break;
		case "Nitro":

			break;
		
		}
	}


	public void CameraInput() {

	}


}
