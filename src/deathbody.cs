/*
 * Keeps this object facing a target. When the target comes within a random distance, its two hands
 * close on the target over half a second while fog thickens. It loads the menu scene once the
 * first hand arrives.
 */
using UnityEngine;
[System.Serializable]
public class deathbody : MonoBehaviour {
public  Transform  target ;
public  GameObject  hand1 ;
public  GameObject  hand2 ;
public  GameObject  player ;
public  AudioSource  deathsound ;
public  AudioSource  deathfoundyou ;
private  System.Boolean  grabplayer ;
private  System.Boolean  seeplayer ;
private  System.Single  dist ;
private  System.Single  startTime1 ;
private  System.Single  startTime2 ;
private  Vector3  startpoint1 ;
private  Vector3  startpoint2 ;
private  Vector3  startpoint3 ;
public virtual void Start (){
grabplayer  = false;
seeplayer  = false;
}
public virtual void Update (){
transform .LookAt(target);
dist  =  Vector3. Distance(target .transform .position, transform .position);
// The threshold is Random.value * 2, drawn anew each frame, so capture happens between 0 and 2
// units; grabplayer latches the start once.
if (!(dist  >=  (1 +  Random. value *  2 - 1)) && !grabplayer ) {
	grabplayer  = true;
	startTime2  =  Time. time;
	startpoint1  = hand1 .transform .position;
	startpoint2  = hand2 .transform .position;
	startpoint3  = transform .position;
}
if (grabplayer ) {
	// Fog grows 0.01 per frame, so its speed depends on frame rate.
	RenderSettings .fogDensity  += 0.01f;
	// t reaches 1 after 0.5 s, and Lerp clamps it, so the hand then sits on the target and the
	// next check loads the menu.
	hand1 .transform .position  =  Vector3. Lerp(startpoint1, target .transform .position, ((Time .time  -  startTime2) /  0.5f));
	hand2 .transform .position  =  Vector3. Lerp(startpoint2, target .transform .position, ((Time .time  -  startTime2) /  0.5f));
	if (hand1 .transform .position  ==  target .transform .position) Application .LoadLevel("menu");
}
}
public virtual void Main (){
}
}
