/*
 * Any collider entering sends AnimationAfterTargetReach to every script on this object and writes
 * a log line.
 */
using UnityEngine;
public class triggerAnimAfterReachTarget : MonoBehaviour {
	void AnimAfterTarget(){
		this.SendMessage("AnimationAfterTargetReach");
	}
	void OnTriggerEnter(Collider collision){
		AnimAfterTarget();
		Debug.Log("enemy reached target");
	}
}
