/*
 * Plays the sounds clip every 60 to 89 whole seconds, since the int Range excludes 90; Cry
 * restarts Baby, so the loop never ends.
 */
using UnityEngine;
using System.Collections;
using System;
[System.Serializable]
public class BABYSINE : MonoBehaviour{
	public AudioClip sounds;
	public BABYSINE() {
	}
	public virtual void  Start (){
		StartCoroutine_Auto(Baby());
	}
	public virtual void  Cry (){
		audio.clip = sounds;
		audio.Play();
		StartCoroutine_Auto(Baby());
	}
	public virtual IEnumerator  Baby (){
		yield return  new WaitForSeconds(UnityEngine.Random.Range(60,90));
		Cry();
	}
	public virtual void  Main(){}
}
