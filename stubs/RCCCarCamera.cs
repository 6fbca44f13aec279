// Stand-in for the car camera package the game drives: it only follows the car.
using System;
using UnityEngine;

/// <summary>
/// Follows the player's car from distance behind it and height above it.
/// </summary>
public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
	public bool isMovingCameraButtonPressed;
	public float distance = 6;
	public float height = 2;

	void Update()
	{
		if (playerCar)
		{
			float yaw = playerCar.localEulerAngles.y * MathF.PI / 180;
			transform.position = playerCar.position + new Vector3(-MathF.Sin(yaw) * distance, height, -MathF.Cos(yaw) * distance);
		}
	}
}
