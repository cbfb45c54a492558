/*
 * Moves the CharacterController each physics step from the Horizontal and Vertical axes, turned
 * into world space and scaled by speed. Steering and jumping only apply while the last Move
 * touched something below. In the air, the last velocity carries over and gravity keeps pulling.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class FPSWalker : MonoBehaviour{
	public float speed;
	public float jumpSpeed;
	public float gravity;
	Vector3 moveDirection;
	bool grounded;
	public FPSWalker() {
		this.speed = 6.0f;
		this.jumpSpeed = 8.0f;
		this.gravity = 20.0f;
		this.moveDirection = Vector3.zero;
	}
	public virtual void  FixedUpdate (){
		if ( grounded){
			moveDirection = new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if ( Input.GetButton("Jump")) moveDirection.y = jumpSpeed;
		}
		// Applied every step: at 0.02 s, a jump of 8 drops by 0.4 per step.
		moveDirection.y -= gravity * Time.deltaTime;
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		CollisionFlags flags = controller.Move(moveDirection*Time.deltaTime);
		grounded = ( flags & CollisionFlags.Below) != 0;
	}
	public virtual void  Main(){}
}
