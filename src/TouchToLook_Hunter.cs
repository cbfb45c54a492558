/*
 * Splits touch look between two transforms: horizontal drag yaws this object and vertical drag
 * pitches camer, while touches beginning on moveJoystick or jumpTouchPad turn nothing.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Touch Look")]
public class TouchToLook_Hunter : MonoBehaviour
{
	
	public GUITexture moveJoystick;
	public GUITexture jumpTouchPad;

	public Transform camer;
	
	public bool invertX = false, invertY = false;
	public float sensitivityX = 5F, sensitivityY = 5F;
	public int moveFingerId = -1;
	
	void Update()
	{
		int count = Input.touchCount;
		
		if (count > 0 && Input.touches.Length > 0) {
			for (int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch (i);
				
				if (touch.phase == TouchPhase.Began) {
					if (moveJoystick.HitTest (touch.position)) {
						moveFingerId = touch.fingerId;
						return;
					} else if (jumpTouchPad.HitTest (touch.position)) {
						return;
					} else {
						// Also rotates when the stored id is 0, so a finger with id 0 turns the
						// view even if it is the move finger.
						if (moveFingerId != touch.fingerId || moveFingerId == -1 || moveFingerId == 0) {
							Vector2 deltaPosition = touch.deltaPosition;
							float rotationY = deltaPosition.x * sensitivityX * Time.deltaTime;
							rotationY = invertX ? rotationY : rotationY * -1;
							
							float rotationX = deltaPosition.y * sensitivityY * Time.deltaTime;
							rotationX = invertY ? rotationX : rotationX * -1;
							transform.localEulerAngles += new Vector3 (0, rotationY, 0);
							camer.transform.localEulerAngles += new Vector3 (rotationX, 0, 0);
						}
					} 
				} 
			   else	if (moveFingerId == touch.fingerId) {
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
