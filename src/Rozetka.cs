/*
 * While enabled, each trigger entry spawns a random rozetka prefab at pos, turned 220° about y,
 * then disables the Rozetka referenced by off.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Rozetka : MonoBehaviour{
	public Transform pos;
	public GameObject[] rozetka;
	public Rozetka off;
	public Rozetka() {
	}
	public virtual void  Start (){
	}
	public virtual void  OnTriggerEnter (){
		if (!enabled) return;
		Instantiate(rozetka[UnityEngine.Random.Range(0, rozetka.Length)], pos.position, Quaternion.Euler(0, 220, 0));
		off.enabled = false;
	}
	public virtual void  Main(){}
}
