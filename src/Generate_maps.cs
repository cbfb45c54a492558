/*
 * When entered, clones obj at its position plus r and names the clone one above obj's integer
 * name. For obj "5", the clone is "6" and "4" is destroyed after 1 s. Then script is disabled.
 */
using UnityEngine;
using System;
[System.Serializable]
public class Generate_maps : MonoBehaviour{
	public Transform target;
	public GameObject obj;
	public Vector3 r;
	float dist;
	public Generate_maps script;
	public Generate_maps() {
		this.r = Vector3.zero;
	}
	public virtual void  Start (){
	}
	public virtual void  OnTriggerEnter (Collider other){
		if (!enabled) return;
		int number = int.Parse (obj.transform.name);
		GameObject clone = (GameObject)Instantiate(obj,obj.transform.position + r,transform.rotation);
		int next = number + 1;
		clone.name = next.ToString();
		Destroy(GameObject.Find((next-2).ToString()),1f);
		script.enabled = false;
	}
	public virtual void  Main(){}
}
