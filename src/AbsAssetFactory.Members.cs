using Assets.Scripts.Common.Manager.Asset;

/// <summary>
/// The IAssetFactory members. Factories that keep no instances (AssetFactory, SceneFactory) leave
/// Retrive and Takeback as they are here: nothing to hand out, nothing to take back.
/// </summary>
public abstract partial class AbsAssetFactory<T>
{
	public abstract void Unload(string abName);

	public abstract void UnloadAll();

	public virtual bool Has(string abName)
	{
		return false;
	}

	public virtual T Retrive(string abName)
	{
		return default(T);
	}

	public virtual void Takeback(string abName, T instance)
	{
	}

	/// <summary>
	/// Takes back by name only; the factories find the instance from the name.
	/// </summary>
	public void Takeback(string abName)
	{
		Takeback(abName, default(T));
	}
}
