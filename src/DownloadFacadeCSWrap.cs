/*
 * Exposes the shared DownloadFacade singleton through a static property.
 */
using Assets.Scripts.Common.Manager.Asset;

public static class DownloadFacadeCSWrap
{
    public static DownloadFacade Instance
    {
        get { return Singleton<DownloadFacade>.Instance; }
    }
}
