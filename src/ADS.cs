/*
 * Opens the link URL when any touch that began this frame lands on the assigned GUITexture; each
 * such touch opens it again.
 */
using UnityEngine;
using System;
[System.Serializable]
public class ADS : MonoBehaviour{
	public string link;
	public GUITexture texture;
	public ADS() {
		this.link = "http://";
	}
	public virtual void  Start (){
	}
	public virtual void  Update (){
		int count = Input.touchCount;
		for (int i = 0; i < count; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began) {
				if (texture.HitTest(touch.position)){
					Application.OpenURL(link);
				}
			}
		}
	}
	public virtual void  Main(){}
}
