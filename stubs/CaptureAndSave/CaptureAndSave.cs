// Stand-in for the Capture and Save plug-in (screenshots to the gallery; a renderer and device service):
// nothing is rendered here, so a screenshot request hands a blank texture of the asked size to
// CaptureAndSaveEventListener.onScreenShotInvoker, and CaptureAndSaveAtPath writes nothing.
using UnityEngine;

public static class CaptureAndSaveEventListener
{
    public delegate void StringDelegate(string message);
    public delegate void TextureDelegate(Texture2D texture);

    public static event StringDelegate onError;
    public static event StringDelegate onSuccess;
    public static event TextureDelegate onScreenShotInvoker;

    internal static void ScreenShot(Texture2D texture)
    {
        if (onScreenShotInvoker != null) onScreenShotInvoker(texture);
    }
}

public class CaptureAndSave : MonoBehaviour
{
    public void GetFullScreenShot()
    {
        GetScreenShot(0, 0, Screen.width, Screen.height);
    }

    public void GetScreenShot(int x, int y, int width, int height)
    {
        CaptureAndSaveEventListener.ScreenShot(new Texture2D(width, height));
    }

    public void CaptureAndSaveAtPath(string path)
    {
    }
}
