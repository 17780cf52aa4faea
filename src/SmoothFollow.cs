/*
 * Keeps the camera behind a target Transform and blends between two targets. LateUpdate turns the
 * camera's yaw towards the target's, places it distance units behind along that yaw at the
 * target's own height, and looks at it. SwitchCameras and SwitchCamerasDefault glide the current
 * target onto the other for 0.9 s, then swap targets and restore the moved one's local pose saved
 * in Start.
 */
using UnityEngine;
using System.Collections;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public Transform targetForFight;
	public Transform targetDefault;
	
	public float distance = 10.0f;										
	public float height = 5.0f;											
	
	public float heightDamping = 2.0f;					
	public float rotationDamping = 3.0f;
	
	float speedPivotCam = 8.0f;
	private float step;

	Vector3 defaultPosTargetForFight;
	Quaternion defaultRotTargetForFight;
	
	Vector3 defaultPosTargetDefault;
	Quaternion defaultRotTargetDefault;

	Vector3 velocity = Vector3.zero;

	bool changePosSmoothly;
	bool changePosSmoothlyToFight;

	void Start()
	{
		//TARGET_FOR_FIGHT
		defaultPosTargetForFight = new Vector3 (targetForFight.localPosition.x, targetForFight.localPosition.y, targetForFight.localPosition.z);
		defaultRotTargetForFight = new Quaternion (targetForFight.localRotation.x, targetForFight.localRotation.y, targetForFight.localRotation.z, targetForFight.localRotation.w);
		
		//TARGET_DEFAULT
		defaultPosTargetDefault = new Vector3 (targetDefault.localPosition.x, targetDefault.localPosition.y, targetDefault.localPosition.z);
		defaultRotTargetDefault = new Quaternion (targetDefault.localRotation.x, targetDefault.localRotation.y, targetDefault.localRotation.z, targetDefault.localRotation.w);
	}
	
	//SWITCH TARGETS TO FIGHT
	public IEnumerator SwitchCameras()
	{
		// The camera keeps following targetDefault while it is dragged towards targetForFight, so
		// the view glides before the swap.
		changePosSmoothlyToFight = true;
		
		yield return new WaitForSeconds (0.9f);
		
		target = targetForFight;
		changePosSmoothlyToFight = false;
		
		// Restoring the saved local pose undoes the drag, so the next blend starts from the
		// original spot.
		targetDefault.localPosition = defaultPosTargetDefault;
		targetDefault.localRotation = defaultRotTargetDefault;
	}

	//SWITCH TARGETS BACK TO DEFAULT
	public IEnumerator SwitchCamerasDefault()
	{
		changePosSmoothly = true;

		yield return new WaitForSeconds (0.9f);

		changePosSmoothly = false;
		target = targetDefault;

		targetForFight.localPosition = defaultPosTargetForFight;
		targetForFight.localRotation = defaultRotTargetForFight;
	}

	void LateUpdate()
	{
		//IF POSITION NEEDS TO BE SWITCHED SMOOTHLY TO DEFAULT
		if (changePosSmoothly) {
			// Both blends share velocity for SmoothDamp with 0.3 s smoothing; rotation closes 8 ×
			// deltaTime of the gap per frame, about 13% at 60 fps.
			float camSpeed = speedPivotCam * Time.deltaTime;

			//POSITION
			targetForFight.position = Vector3.SmoothDamp (targetForFight.position, targetDefault.position, ref velocity, 0.3f);
			//ROTATION
			targetForFight.rotation = Quaternion.Lerp (targetForFight.rotation, targetDefault.rotation, camSpeed);
		}

		//IF POSITION NEEDS TO BE SWITCHED SMOOTHLY TO FIGHT
		if (changePosSmoothlyToFight) {
			float camSpeed = speedPivotCam * Time.deltaTime;

			//POSITION
			targetDefault.position = Vector3.SmoothDamp (targetDefault.position, targetForFight.position, ref velocity, 0.3f);
			//ROTATION
			targetDefault.rotation = Quaternion.Lerp (targetDefault.rotation, targetForFight.rotation, camSpeed);
		}

		//CHECKING TARGET
		if (!target)
		{
			return;
		}

		float wantedRotationAngle = target.eulerAngles.y;
		float currentRotationAngle = transform.eulerAngles.y;
		
		// Only yaw is followed: with distance 10 and a yaw of 90°, the rotated forward is +x, so
		// the camera sits 10 units on the target's -x side.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		transform.LookAt(target);
	}
}
