/*
 * Rotates a transform to follow the gyroscope, enabling the gyroscope on first use.
 */
using UnityEngine;

public class GyroHelper
{
	private static Gyroscope go;

	public static void UpdateTransform(Transform target)
	{
		if (go == null)
		{
			go = Input.gyro;
			go.enabled = true;
		}
		Vector3 eulerAngles = go.attitude.eulerAngles;
		// An attitude of Euler (10, 20, 30) becomes (-10, -20, 30), and the transform is then
		// turned 90 degrees about its local x axis.
		eulerAngles = new Vector3(-eulerAngles.x, -eulerAngles.y, eulerAngles.z);
		target.eulerAngles = eulerAngles;
		target.Rotate(Vector3.right * 90f);
	}
}
