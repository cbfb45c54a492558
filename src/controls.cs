/*
 * Turns touches into first-person walking and looking. A touch that starts in the lower-left area
 * drives walking, measured from where it began. A touch that starts outside the left third turns
 * the camera, the arm and the body. Each role tracks one finger by its id until that finger lifts,
 * and the resulting move is applied to the CharacterController once per frame.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof (CharacterController))]
public class controls : MonoBehaviour {
public  Transform  mcamera ;
public  Transform  ruka ;
public  bool  canmove  = true;
/// <summary>
/// Rate of the camera's slerp toward its target look rotation; qwe replaces it at runtime.
/// </summary>
public  System.Single  xx  = 3;
public  bool  cancameramove  = true;
public  bool  physicsenable  = true;
/// <summary>
/// Finger ids are kept boxed. They start null, so no touch matches until one claims a role, and
/// they are reset to -1 on release.
/// </summary>
private  System.Object  walkfinger ;
private  System.Boolean  walk ;
private  Vector2  startpos ;
private  System.Boolean  cameramoved ;
/// <summary>
/// cy accumulates yaw and cx pitch, in degrees, across all camera drags.
/// </summary>
private  System.Single  cy ;
private  System.Single  cx ;
private  System.Object  camfinger ;
public virtual void Update (){
// Stays zero unless the walking finger is Moved or Stationary this frame, so lifting the finger
// stops the character.
Vector3 move = default(Vector3);
CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
for ( int  i  = 0;
 i  <  Input .touchCount;
 i += 1) {
Touch  touch  = Input .GetTouch(i);
if (touch .phase ==  TouchPhase .Began ) {
	// Walking claims a new touch only in the bottom half and left third, and only while no finger
	// walks; any other new touch may become the camera finger.
	if (!walk  && !(touch .position .y  >=  (Screen .height  /  2)) && !(touch .position .x  >=  (Screen .width  /  3)) &&  canmove ) {
		walkfinger  = touch .fingerId ;
		walk  = true;
		startpos  = touch .position ;
	} else if (!cameramoved ) {
		if (!(touch .position .x  <=  (Screen .width  /  3)) &&  cancameramove ) {
			camfinger  = touch .fingerId ;
			cameramoved  = true;
		}
	}
}
if (touch .phase ==  TouchPhase .Ended  ||  touch .phase ==  TouchPhase .Canceled ) {
	// The camera role is checked first, so a lift ends whichever role owns that finger id.
	if (object.Equals(camfinger, touch .fingerId)  &&  cameramoved ) {
		camfinger  = -1;
		cameramoved  = false;
	} else {
		if (object.Equals(walkfinger, touch .fingerId)  &&  walk ) {
			walkfinger  = -1;
			walk  = false;
			startpos  =  Vector2. zero ;
		}
	}
}
if (touch .phase ==  TouchPhase .Moved  ||  touch .phase ==  TouchPhase .Stationary ) {
	if (object.Equals(touch .fingerId, camfinger)  &&  cameramoved  &&  cancameramove ) {
		Vector2  dp  = touch .deltaPosition ;
		float  posy  = default(float);
		float  posx  = default(float);
		// A 10-pixel horizontal drag adds 5 degrees of yaw; a vertical drag lowers pitch, which is
		// held within -60..60.
		posy  = (dp .y  /  2);
		posx  = (dp .x  /  2);
		cy  += posx;
		cx  =  Mathf. Clamp((cx - posy), -60, 60);
		Quaternion  lookRotation  =  Quaternion. Euler(cx, cy, 0);
		Quaternion  yawRotation  =  Quaternion. Euler(0, cy, 0);
		// The camera turns at rate xx, the arm at 1 and the body at 3. The body only yaws, so tilt
		// stays on the camera and arm.
		mcamera .transform .rotation  =  Quaternion. Slerp(mcamera .transform .rotation, lookRotation, (Time .deltaTime  *  xx));
		ruka .transform .rotation  =  Quaternion. Slerp(ruka .transform .rotation, lookRotation, (Time .deltaTime  *  1));
		transform .rotation  =  Quaternion. Slerp(transform .rotation, yawRotation, (Time .deltaTime  *  3));
	} else {
		if (object.Equals(touch .fingerId, walkfinger)  &&  walk  &&  canmove ) {
			float  x  = default(float);
			float  y  = default(float);
			if (controller .isGrounded ) {
				// Offset is divided by height for x and width for y, clamped to ±0.1, then times
				// 10. For example, 50 px right on a 1000 px high screen gives 0.05, so x = 0.5.
				// While airborne both stay zero.
				x  =  Mathf. Clamp(((touch .position .x  -  startpos .x) /  Screen .height),  -0.1f,  0.1f);
				y  =  Mathf. Clamp(((touch .position .y  -  startpos .y) /  Screen .width),  -0.1f,  0.1f);
			}
			x  *= 10;
			y  *= 10;
			move  =  new  Vector3(x, 0, y);
			// Moves to world space so forward follows the body's yaw.
			move  = transform .TransformDirection(move);
		}
	}
}
}
// SimpleMove takes move as a speed and adds gravity; Move displaces by it directly.
if (physicsenable ) {
	controller .SimpleMove(move);
} else {
	controller .Move(move);
}
}
public virtual void qwe (System.Single qw){
	xx  = qw;
}
public virtual void Main (){
}
}
