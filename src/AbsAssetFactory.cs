/*
 * Loads an asset bundle from AssetCreater's AssetsRoot, then builds instances through the
 * subclass's MakeInstance coroutine, with progress and end callbacks reporting back to the caller.
 */
using System.Collections;
using Assets.Scripts.Common.Manager.Asset;

public abstract partial class AbsAssetFactory<T> : IAssetFactory<T>
{
	protected abstract IEnumerator MakeInstance(string abName, int initNum, BoolStringDelegate end);

	public virtual void AsynLoad(string abName, int initNum, FloatStringDelegate progress, BoolStringDelegate end)
	{
		RequestBundle.Request(Singleton<AssetCreater>.Instance.AssetsRoot, abName, progress, delegate(bool state, string name)
		{
			// On failure MakeInstance never runs, and end, if set, receives false.
			if (state)
			{
				MonoBehaviourSingleton<Pumps>.Get("Pump#MakeInstance", true).Run(MakeInstance(name, initNum, end), null);
			}
			else if (end != null)
			{
				end(false, name);
			}
		});
	}
}
