/*
 * Grab and throw by touch. A first touch that starts on the qwe GUITexture picks up the rigidbody
 * hit by a ray through the centre of this object's camera. If something is already held, that
 * touch throws it along the main camera's forward instead.
 */
using UnityEngine;
using System;
[System.Serializable]
public class NewBehaviourScript : MonoBehaviour{
	public float pointDistance;
	public float pullSpeed;
	public float throwForce;
	public GUITexture qwe;
	private bool mGrabbed;
	private Transform heldObject;
	public NewBehaviourScript() {
		this.pointDistance = 3.0f;
		this.pullSpeed = 8.0f;
		this.throwForce = 40.0f;
	}
	public virtual void  Update (){
		if(mGrabbed) {         
			Vector3 holdPoint = Camera.main.transform.TransformPoint(Vector3.forward * pointDistance); 
			// Lerp eases the held object toward a point pointDistance ahead of the main camera; at
			// 60 fps, 8/60 ≈ 0.13 of the gap closes per frame.
			heldObject.position = Vector3.Lerp(heldObject.position, holdPoint, Time.deltaTime * pullSpeed);
		}
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began) {
				if (qwe.HitTest(touch.position)) {
					if (!mGrabbed) {
						Ray ray = camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
						RaycastHit hit;
						if (Physics.Raycast(ray, out hit)) {
							print (hit.transform.name);
							if (hit.rigidbody) {
								heldObject = hit.transform;
								// Gravity stays off while held and comes back on at the throw.
								heldObject.rigidbody.useGravity = false;
								mGrabbed = true;
							}
						}
					} else {
						heldObject.rigidbody.velocity = Camera.main.transform.forward * throwForce;
						mGrabbed = false;
						heldObject.rigidbody.useGravity = true;
					}
				}
			}
		}
	}
	public virtual void  Main(){}
}
