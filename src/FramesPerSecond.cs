/*
 * Shows on the GUIText the average of timeScale/deltaTime over each updateInterval window,
 * formatted to two decimals, and then resets the sums. Without a GUIText, it disables itself in
 * Start.
 */
using UnityEngine;
using System;
[System.Serializable]
public class FramesPerSecond : MonoBehaviour{
	public float updateInterval;
	float accum = 0f;
	int frames = 0;
	float timeleft;
	public FramesPerSecond() {
		this.updateInterval = 0.5f;
	}
	public virtual void  Start (){
		if(!guiText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return ;
		}
		timeleft = updateInterval;
	}
	public virtual void  Update (){
		timeleft -= Time.deltaTime;
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		if( timeleft <= 0.0 )
		{
			guiText.text = (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
	public virtual void  Main(){}
}
