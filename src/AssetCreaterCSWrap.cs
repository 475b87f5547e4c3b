/*
 * Static accessor that exposes the AssetCreater singleton without naming the generic Singleton
 * type.
 */
using Assets.Scripts.Common.Manager.Asset;

public static class AssetCreaterCSWrap
{
	public static AssetCreater Instance
	{
		get
		{
			return Singleton<AssetCreater>.Instance;
		}
	}
}
