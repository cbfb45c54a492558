/*
 * While enabled, each trigger entry spawns a random ghost prefab at pos, then disables the Ghost
 * referenced by off.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Ghost : MonoBehaviour{
	public Transform pos;
	public GameObject[] ghost;
	public Ghost off;
	public Ghost() {
	}
	public virtual void  Start (){
	}
	public virtual void  OnTriggerEnter (){
		if (!enabled) return;
		Instantiate(ghost[UnityEngine.Random.Range(0, ghost.Length)], pos.position, Quaternion.identity);
		off.enabled = false;
	}
	public virtual void  Main(){}
}
