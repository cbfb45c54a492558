/*
 * On every trigger entry, clones obj at one of four position and rotation pairs picked at random;
 * unset pairs stay at the origin with no rotation.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Stena : MonoBehaviour{
	public Vector3 one;
	public Quaternion one_rot;
	public Vector3 two;
	public Quaternion two_rot;
	public Vector3 three;
	public Quaternion three_rot;
	public Vector3 four;
	public Quaternion four_rot;
	public GameObject obj;
	public Stena() {
		this.one = Vector3.zero;
		this.one_rot = Quaternion.identity;
		this.two = Vector3.zero;
		this.two_rot = Quaternion.identity;
		this.three = Vector3.zero;
		this.three_rot = Quaternion.identity;
		this.four = Vector3.zero;
		this.four_rot = Quaternion.identity;
	}
	public virtual void  OnTriggerEnter (Collider other){
		// Int Range excludes 5, so count is 1 to 4 with equal odds, and the else branch only sees
		// 4.
		int count = UnityEngine.Random.Range(1,5);
		if(count == 1){
			Instantiate(obj,one,one_rot);
		}else if(count == 2){
			Instantiate(obj,two,two_rot);
		}else if(count == 3){
			Instantiate(obj,three,three_rot);
		}else{
			Instantiate(obj,four,four_rot);
		}
	}
	public virtual void  Main(){}
}
