/*
 * Plays a random walkSounds clip and waits audioStepLength seconds whenever the
 * CharacterController is grounded and moving faster than 0.3 units per second; otherwise it checks
 * again next frame. The coroutine starts in Awake and loops for the object's life.
 */
using UnityEngine;
using System.Collections;
using System;
[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class Footstetps : MonoBehaviour{
	public AudioClip[] walkSounds;
	public float audioStepLength;
	bool isWalking = false;
	public Footstetps() {
	}
	public virtual void  Awake (){
		StartCoroutine_Auto(PlayStepSounds());
	}
	public virtual IEnumerator  PlayStepSounds (){
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		while (true) {
			if (controller.isGrounded && controller.velocity.magnitude > 0.3f) {
				audio.clip = walkSounds[UnityEngine.Random.Range(0, walkSounds.Length)];
				audio.Play();
				yield return new WaitForSeconds(audioStepLength);
			} else {
				yield return null;
			}
		}
	}
	public virtual void  Main(){}
}
