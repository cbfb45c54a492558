/*
 * Hides the four assigned objects in Start and shows all four again when any collider enters this
 * trigger; later entries change nothing.
 */
using UnityEngine;
using System;
[System.Serializable]
public class ontrigger : MonoBehaviour{
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public ontrigger() {
	}
	public virtual void  Start (){
		one.active = false;
		two.active = false;
		three.active = false;
		four.active = false;
	}
	public virtual void  OnTriggerEnter (Collider other){
		one.active = true;
		two.active = true;
		three.active = true;
		four.active = true;
	}
	public virtual void  Main(){}
}
