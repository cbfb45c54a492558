using UnityEngine;
using System.Collections;
using System;
[System.Serializable]
public class GhostGirl : MonoBehaviour{
	public float moveSpeed;
	public Transform target;
	public bool on;
	public AudioClip impact;
	public AudioClip audio1;
	bool played;
	public GhostGirl() {
		this.moveSpeed = 5.0f;
	}
	public virtual void  Start (){
	}
	public virtual void  Update (){
		// Once seen, this moves target every frame; the first such frame plays audio1 and starts
		// Wit, which loads menu1 0.8 s later.
		if (on) {
			target.transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
			if (!played) {
				played = true;
				audio.PlayOneShot(audio1);
				StartCoroutine_Auto(Wit());
			}
		}
		if (!on){
			// Until it is seen, the object is set to be destroyed 6 s on.
			Destroy(gameObject, 6f);
		}
	}
	public virtual void  OnBecameVisible (){
		// Set once any camera renders the object, and never reset.
		on = true;
	}
	public virtual IEnumerator  Wit (){
		yield return  new WaitForSeconds(0.8f);
		Application.LoadLevel("menu1");
	}
	public virtual void  Main(){}
}
