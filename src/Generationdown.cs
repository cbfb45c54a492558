/*
 * Each frame, once target is within 2 units, clones obj 10.67 below and 0.53 behind o on the world
 * axes and names the clone obj's number plus one. It then destroys the object one below obj after
 * 1 s, deactivates off and activates on. The static one and two, shared by every instance, each
 * grow by 2.
 */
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
		if(!(dist >= 2)){
			one += 2;
			two += 2;
			Vector3 offset = new Vector3(0,10.67f,0.53f);
			string name = obj.transform.name;
			Debug.Log(name);
			// obj's name must be an integer, or int.Parse throws.
			int number = int.Parse (name);
			GameObject clone = (GameObject)Instantiate(obj,o.transform.position - offset,o.transform.rotation);
			int next = number + 1;
			clone.name = next.ToString();
			Destroy(GameObject.Find((next-2).ToString()),1f);
			off.active = false;
			on.active = true;
		}
	}
	public virtual void  Main(){}
}
