/// <summary>
/// A plain stand-in for the device plug-in that asks for camera and microphone permission: here
/// both are granted at once.
/// </summary>
public class CamCheckPlugin : Singleton<CamCheckPlugin>
{
    public void ChkCam(VoidDelegate callback)
    {
        StaticConst.CameraGranted = true;
        if (callback != null)
        {
            callback();
        }
    }

    public void ChkMicrophone()
    {
    }
}
