/// <summary>
/// Static accessor returning the shared StaticDatas singleton instance.
/// </summary>
public static class StaticDataCSWrap
{
	public static StaticDatas Instance
	{
		get
		{
			return Singleton<StaticDatas>.Instance;
		}
	}
}
