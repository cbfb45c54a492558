/*
 * On trigger entry, saves obj's TextMesh text as the int "score" preference and deactivates this
 * object; non-integer text throws before saving.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Save : MonoBehaviour{
	public GameObject obj;
	public Save() {
	}
	public virtual void  Start (){
	}
	public virtual void  OnTriggerEnter (){
		int score = int.Parse (((TextMesh) obj.GetComponent(typeof(TextMesh))).text);
		PlayerPrefs.SetInt("score", score);
		gameObject.active = false;
	}
	public virtual void  Main(){}
}
