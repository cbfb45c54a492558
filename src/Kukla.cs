/*
 * Each trigger entry spawns a random rozetka prefab at pos, tilted -60° about x, and disables the
 * Rozetka in off; Kukla has no enabled check.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Kukla : MonoBehaviour{
	public Transform pos;
	public GameObject[] rozetka;
	public Rozetka off;
	public Kukla() {
	}
	public virtual void  Start (){
	}
	public virtual void  OnTriggerEnter (){
		Instantiate(rozetka[UnityEngine.Random.Range(0, rozetka.Length)], pos.position, Quaternion.Euler(-60, 0, 0));
		off.enabled = false;
	}
	public virtual void  Main(){}
}
