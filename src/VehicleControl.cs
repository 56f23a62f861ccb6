/*
 * Tracks a one-dimensional speed per frame: the pedal adds pedal × power per second, while a held
 * brake pulls speed toward zero by brakePower per second without crossing it; steering only scales
 * the direction by maxSteer.
 */
using UnityEngine;

public class VehicleControl : MonoBehaviour {

	public float power = 10;
	public float brakePower = 30;
	public float maxSteer = 30;

	public float speed;
	public float steer;

	private int pedal;
	private bool brake;

	public void Accelarator(int a) {
		pedal = a;
	}

	public void Break(bool b) {
		brake = b;
	}

	public void Direction(int d) {
		steer = d * maxSteer;
	}

	private void Update() {
		if(brake) {
			speed -= System.Math.Sign(speed) * System.Math.Min(System.Math.Abs(speed), brakePower * Time.deltaTime);
		} else {
			speed += pedal * power * Time.deltaTime;
		}
	}
}
