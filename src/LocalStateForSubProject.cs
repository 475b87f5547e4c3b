/*
 * Local download state of a sub-project, plus a name and version pair for a resource.
 */
using UnityEngine;

public enum LocalStateForSubProject : int
{
    NotDownload = 0,
    NeedUpdate,
    OK
}

public struct ResItem
{
    public string Name;
    public int Version;
}
