/*
 * Static helpers for the EasyAR camera held by ARBuilder: one sets continuous autofocus, and the
 * other picks the device by casting an integer to CameraDevice.Device.
 */
using EasyAR;

public static class ExtendEasyAR
{
	public static void SetFocusMode()
	{
		CameraDevice.FocusMode mode = CameraDevice.FocusMode.Continousauto;
		Singleton<ARBuilder>.Instance.CameraDeviceBehaviour.Device.SetFocusMode(mode);
	}

	public static void SetCameraDeviceDir(int typenumber)
	{
		CameraDevice.Device cameraDeviceType = (CameraDevice.Device)typenumber;
		Singleton<ARBuilder>.Instance.CameraDeviceBehaviour.CameraDeviceType = cameraDeviceType;
	}
}
