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
		this.r = new Vector3(0,0,0);
	}
	public virtual void  Start (){
	}
	/// <summary>
	/// Clones obj offset by r and names the clone one higher. For obj "5" it creates "6" and
	/// destroys "4" after one second.
	/// </summary>
	public virtual void  OnTriggerEnter (Collider other){
		if (!enabled) return;
		Vector3 r2 = r;
		Vector3 pos2 =  obj.transform.position;
		Vector3 pos3 = pos2 + r2;
		string name = obj.transform.name;
		// obj's name must parse as an integer, or int.Parse throws.
		int count = int.Parse (name);
		GameObject instGO2 = (GameObject)Instantiate(obj,pos3,transform.rotation);
		int q = (count)+ 1;
		instGO2.name = q.ToString();
		int ne = q-2;
		string sr = ne.ToString();
		GameObject d = GameObject.Find(sr);
		Destroy(d,1f);
		script.enabled = false;
	}
	public virtual void  Main(){}
}
