/*
 * When entered, clones obj 21.34 above and 1.06 ahead of o, because the negative offset is
 * subtracted, and names it obj's number minus one. For obj "5", the clone is "4" and "2" is
 * destroyed at once. Then off is activated and on deactivated.
 */
using UnityEngine;
using System;
[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour{
	public GameObject off;
	public GameObject on;
	public GameObject obj;
	public Transform o;
	public TextMesh one;
	public TextMesh two;
	public TextMesh three;
	public TextMesh four;
	public NewBehaviourScript1() {
	}
	public virtual void  Start (){
	}
	public virtual void  Update (){
	}
	public virtual void  OnTriggerEnter (){
		Vector3 offset = new Vector3(0,-21.34f,-1.06f);
		int number = int.Parse (obj.transform.name);
		GameObject clone = (GameObject)Instantiate(obj,o.transform.position - offset,o.transform.rotation);
		int next = number - 1;
		clone.name = next.ToString();
		Destroy(GameObject.Find((next-2).ToString()));
		off.active = true;
		on.active = false;
	}
	public virtual void  Main(){}
}
