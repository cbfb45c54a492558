/*
 * Two to four seconds after Start, Cry runs once. It writes a random whole number from -5 to 14
 * into the rotation quaternion's x component and turns slightly about y by a speed of 5 to 9. Only
 * qwe schedules another run.
 */
using UnityEngine;
using System.Collections;
using System;
[System.Serializable]
public class Shadow_mobile_script : MonoBehaviour{
	public Shadow_mobile_script() {
	}
	public virtual void  Start (){
		StartCoroutine_Auto(Woman());
	}
	public virtual IEnumerator  Woman (){
		yield return  new WaitForSeconds(UnityEngine.Random.Range(2,5));
		Cry();
	}
	public virtual void  Cry (){
		int tiltX = UnityEngine.Random.Range(-5,15);
		int turnSpeed = UnityEngine.Random.Range(5,10);
		Quaternion rotation = transform.rotation;
		rotation.x = tiltX;
		transform.rotation = rotation;
		transform.Rotate (0, (2 * Time.deltaTime)*turnSpeed, 0);
	}
	public virtual void  qwe (){
		StartCoroutine_Auto(Woman());
	}
	public virtual void  Main(){}
}
