/// <summary>
/// Static accessor returning the shared PullData singleton instance.
/// </summary>
public static class PullDataCSWrap
{
	public static PullData Instance
	{
		get
		{
			return Singleton<PullData>.Instance;
		}
	}
}
