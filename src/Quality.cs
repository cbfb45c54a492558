using UnityEngine;
using System;
[System.Serializable]
public class Quality : MonoBehaviour{
	/// <summary>
	/// Levels are 1 Fast, 2 Good and 3 Fantastic. Any other value keeps the current level.
	/// </summary>
	public int qua;
	public Quality() {
	}
	public virtual void  Fantastic (){
		QualitySettings.currentLevel = (QualityLevel.Fantastic);
		PlayerPrefs.SetInt("Quality", 3);
	}
	public virtual void  Good (){
		QualitySettings.currentLevel = (QualityLevel.Good);
		PlayerPrefs.SetInt("Quality", 2);
	}
	public virtual void  Fast (){
		QualitySettings.currentLevel = (QualityLevel.Fast);
		PlayerPrefs.SetInt("Quality", 1);
	}
	public virtual void  Start (){
		Main();
		if (qua == 1){
			QualitySettings.currentLevel = (QualityLevel.Fast);
		}else if (qua == 2){
			QualitySettings.currentLevel = (QualityLevel.Good);
		}else if (qua == 3){
			QualitySettings.currentLevel = (QualityLevel.Fantastic);
		}
	}
	/// <summary>
	/// Reads the saved level into qua; Start calls it first, as UnityScript ran it on load.
	/// </summary>
	public virtual void  Main (){
		qua = PlayerPrefs.GetInt("Quality");
	}
}
