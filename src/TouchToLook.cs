/*
 * Turns this object from touches that land outside the two on-screen pads, scaling each touch's
 * frame delta by sensitivity and frame time. A touch beginning on moveJoystick is stored in
 * moveFingerId and released when that finger ends or is canceled.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Touch Look")]
public class TouchToLook : MonoBehaviour {

	public GUITexture moveJoystick;
	public GUITexture jumpTouchPad;

	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public bool invertX = false, invertY = false;
	public float sensitivityX = 5F, sensitivityY = 5F;
	/// <summary>
	/// Finger id of the touch that began on moveJoystick, or -1 for none; that touch is kept from
	/// turning the view.
	/// </summary>
	int moveFingerId = -1;

	void Update () {
		int count = Input.touchCount;

		if(count > 0 && Input.touches.Length > 0) {
			for(int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch(i);

				if(touch.phase == TouchPhase.Began) {
					// Returning ends Update for this frame, so touches after this index wait until
					// the next frame.
					if(moveJoystick.HitTest(touch.position)) {
						moveFingerId = touch.fingerId;
						return;
					} else if(jumpTouchPad.HitTest(touch.position)) {
						return;
					} else {
						if(axes == RotationAxes.MouseXAndY) {
							if(moveFingerId != touch.fingerId || moveFingerId == -1) {
								Vector2 deltaPosition = touch.deltaPosition;
								float rotationY = deltaPosition.x * sensitivityX * Time.deltaTime;
								// Without invertX the sign flips: delta 10, sensitivity 5 and 0.02
								// s per frame give 1, applied as -1 degree.
								rotationY = invertX ? rotationY : rotationY * -1;
								
								float rotationX = deltaPosition.y * sensitivityY * Time.deltaTime;
								rotationX = invertY ? rotationX : rotationX * -1;
								transform.localEulerAngles += new Vector3(rotationX, rotationY, 0);
							}
						} else if(axes == RotationAxes.MouseX) {
							if(moveFingerId != touch.fingerId || moveFingerId == -1) {
								Vector2 deltaPosition = touch.deltaPosition;
								float rotationY = deltaPosition.x * sensitivityX * Time.deltaTime;
								rotationY = invertX ? rotationY : rotationY * -1;
								transform.Rotate(0, rotationY, 0);
							}
						} else if(axes == RotationAxes.MouseY) {
							if(moveFingerId != touch.fingerId || moveFingerId == -1) {
								Vector2 deltaPosition = touch.deltaPosition;
								float rotationX = deltaPosition.y * sensitivityY * Time.deltaTime;
								rotationX = invertY ? rotationX : rotationX * -1;
								transform.localEulerAngles += new Vector3(rotationX, 0, 0);
							}
						}
					}
				}

				// Checked in every phase, so the move finger is released even when the Began
				// branch above was skipped.
				if(moveFingerId == touch.fingerId) {
					if(touch.phase == TouchPhase.Ended
						|| touch.phase == TouchPhase.Canceled)
					{
						moveFingerId = -1;
					}
				}
			}
		}
	}
}
