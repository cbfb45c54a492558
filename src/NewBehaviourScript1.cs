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
		// Subtracting the negative offset puts the new piece 21.34 up and 1.06 forward from o.
		Vector3 r2 = new Vector3(0,-21.34f,-1.06f);
		Vector3 pos2 =  o.transform.position;
		Vector3 pos3 = pos2 - r2;
		string name = obj.transform.name;
		int count = int.Parse (name);
		GameObject instGO2 = (GameObject)Instantiate(obj,pos3,o.transform.rotation);
		// Numbering runs downward: obj "5" yields "4", and "2" is destroyed at once.
		int q = (count)- 1;
		instGO2.name = q.ToString();
		int ne = q-2;
		string sr = ne.ToString();
		GameObject d = GameObject.Find(sr);
		Destroy(d);
		off.active = true;
		on.active = false;
	}
	public virtual void  Main(){}
}
