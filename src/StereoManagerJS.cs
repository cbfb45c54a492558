/*
 * Drives an anaglyph stereo rig. Left and Right sit Eyesdistance either side of their parent, and
 * both aim at a point focal units ahead of Center. When StereoMode changes, it switches every
 * StereoObjectJS to the chosen colour pair or back to normal and turns the eye cameras on or off.
 * It also saves the mode to the stereoMode preference, which Awake reads back.
 */
using UnityEngine;
using System;
[System.Serializable]
public class StereoManagerJS : MonoBehaviour{
	public Camera Left;
	public Camera Right;
	public Camera Center;
	public float Eyesdistance;
	public float focal;
	StereoObjectJS[] StObjects;
	public stereoColor StereoScopicColor;
	public bool StereoMode;
	bool OldStereoMode;
	public StereoManagerJS() {
		this.Eyesdistance = 0.02f;
		this.focal = 1.312f;
	}
	public virtual void  Awake () {
		// 1 selects red-cyan and 2 magenta-green; 0 or a missing key keeps the Inspector values.
		int saveStereoMode = PlayerPrefs.GetInt("stereoMode");
		
		if(saveStereoMode == 1){
			StereoScopicColor = stereoColor.RedCyan;
			StereoMode = true;
		}else if(saveStereoMode == 2){
			StereoScopicColor = stereoColor.MagentaGreen;
			StereoMode = true;
		}
	}
	public virtual void  LateUpdate (){
		Right.transform.localPosition = Vector3.right*Eyesdistance;
		Left.transform.localPosition = -Vector3.right*Eyesdistance;
		Right.transform.LookAt(Center.transform.position+Center.transform.TransformDirection(Vector3.forward)*focal);
		Left.transform.LookAt(Center.transform.position+Center.transform.TransformDirection(Vector3.forward)* focal);
		// The switch runs only when the mode differs from the last one applied, because
		// OldStereoMode is set to match inside the loop.
		if(StereoMode != OldStereoMode){
			StObjects= FindObjectsOfType(typeof(StereoObjectJS)) as StereoObjectJS[];
			for (int k = 0; k < StObjects.Length; k++){
				if(StereoMode){
					if(StereoScopicColor == stereoColor.RedCyan){
						StObjects[k].ToggletoStereoRedCyan();
						PlayerPrefs.SetInt("stereoMode", 1);
					}else if(StereoScopicColor == stereoColor.MagentaGreen){
						StObjects[k].ToggletoStereoGreenMagenta();
						PlayerPrefs.SetInt("stereoMode", 2);
					}
					Left.enabled = true;
					Right.enabled = true;
					// A mask of 0 makes Center render nothing while the eye cameras draw.
					Center.cullingMask = 0;
					OldStereoMode = StereoMode;
				}
				if(!StereoMode){
					StObjects[k].ToggletoNormal();
					Left.enabled = false;
					Right.enabled = false;
					// -513 is ~(1 << 9): Center renders every layer except layer 9.
					Center.cullingMask = -513;
					OldStereoMode = StereoMode;
					PlayerPrefs.SetInt("stereoMode", 0);
				}
			}
		}
	}
	public virtual void Main(){}
}
