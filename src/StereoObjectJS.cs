/*
 * Holds a pair of renderers, this object and clone, whose shaders StereoManagerJS swaps. A stereo
 * mode puts one colour on this object and its partner on clone, while normal mode resets only this
 * object to Normal. Awake copies this object's material colour to clone and, if InstantiateObject
 * is set, applies the saved stereoMode at once.
 */
using UnityEngine;
using System;
[System.Serializable]
public class StereoObjectJS : MonoBehaviour{
	public Shader Normal;
	public Shader Red;
	public Shader Cyan;
	public Shader Magenta;
	public Shader Green;
	public GameObject clone;
	Color couleur;
	public bool InstantiateObject;
	public StereoObjectJS() {
	}
	public virtual void  Awake () {
		couleur = renderer.material.color;
		clone.renderer.material.color = couleur;
		if(InstantiateObject) InstantiateObjectFu();
	}
	public virtual void  ToggletoStereoGreenMagenta (){                
		renderer.material.shader = Green;
		clone.renderer.material.shader = Magenta;
	}
	public virtual void  ToggletoStereoRedCyan (){            
		renderer.material.shader = Cyan;
		clone.renderer.material.shader = Red;
	}
	public virtual void  ToggletoNormal (){        
		renderer.material.shader = Normal;
	}
	public virtual void  InstantiateObjectFu (){
		// 0 or a missing key leaves the current shaders unchanged.
		int a = PlayerPrefs.GetInt("stereoMode");
		if(a == 1){
			ToggletoStereoRedCyan ();
		}else if(a == 2){
			ToggletoStereoGreenMagenta ();
		}
	}
	public virtual void  Main(){}
}
