// Stand-in for Vizario's MVS marker recognizer (a native vision SDK): configure accepts any data set and
// reports success, classify looks at nothing, and getLastKnownLabel stays null (no marker is ever seen).
using UnityEngine;

public class MVS
{
    static MVS instance;

    public static MVS Instance
    {
        get { return instance ?? (instance = new MVS()); }
    }

    public bool configure(string dataDir, string dataFile, float[] resolution, int textureFormat, bool flag1, bool flag2,
        float aspect, int size, int threshold)
    {
        return true;
    }

    public void classify(Texture2D texture)
    {
    }

    public string getLastKnownLabel()
    {
        return null;
    }

    public void reset()
    {
    }
}
