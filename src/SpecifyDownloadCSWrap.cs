/// <summary>
/// Static accessor returning the shared SpecifyDownload singleton instance.
/// </summary>
public static class SpecifyDownloadCSWrap
{
	public static SpecifyDownload Instance
	{
		get
		{
			return Singleton<SpecifyDownload>.Instance;
		}
	}
}
