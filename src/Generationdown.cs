using UnityEngine;
using System;
[System.Serializable]
public class Generationdown : MonoBehaviour{
	public GameObject obj;
	public Transform target;
	public Transform o;
	public GameObject off;
	public GameObject on;
	public Transform pos;
	public Transform pos2;
	public GameObject[] ghost;
	float dist;
	/// <summary>
	/// one and two are static, so all instances share them. Each spawn adds 2 to both.
	/// </summary>
	[System.NonSerialized]
	public static int one = 1;
	[System.NonSerialized]
	public static int two = 2;
	public Generationdown() {
	}
	public virtual void  Start (){
	}
	public virtual void  Update (){
		dist = Vector3.Distance(target.transform.position, this.transform.position);
		// This is checked every frame, so a spawn happens on each frame the target is within 2
		// units.
		if(!(dist >= 2)){
			one += 2;
			two += 2;
			// The new piece goes 10.67 below and 0.53 behind o. For obj "5" it is named "6", and
			// "4" is destroyed after one second.
			Vector3 r2 = new Vector3(0,10.67f,0.53f);
			Vector3 pos2 =  o.transform.position;
			Vector3 pos3 = pos2 - r2;
			string name = obj.transform.name;
			Debug.Log(name);
			int count = int.Parse (name);
			GameObject instGO2 = (GameObject)Instantiate(obj,pos3,o.transform.rotation);
			int q = (count)+ 1;
			instGO2.name = q.ToString();
			int ne = q-2;
			string sr = ne.ToString();
			GameObject d = GameObject.Find(sr);
			Destroy(d,1f);
			off.active = false;
			on.active = true;
		}
	}
	public virtual void  Main(){}
}
