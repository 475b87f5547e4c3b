/*
 * Forwards a download request for a main and sub identifier to the shared PullData instance. It
 * keeps the caller's progress, per-file error and completion callbacks in fields and hands
 * PullData its own wrapper methods, which skip any callback that is null. Only a Finish result
 * reaches the completion callback. StartCancel stops the PullData run, but the callbacks stored
 * here stay set.
 */
using LuaInterface;
public class DownloadFacade : Singleton<DownloadFacade>
{
	private StringDelegate _errorDownloadFileNameDelegate;

	private string _langID;

	private FloatLongDelegate _progressDelegate;

	private VoidDelegate _successEndDelegate;

	public override bool Init()
	{
		return false;
	}

	public override void Uninit()
	{
	}

	public void StartCancel()
	{
		Singleton<PullData>.Instance.Cancel();
	}

	private void RunProgressDelegate(float f, long l)
	{
		if (this._progressDelegate != null)
		{
			this._progressDelegate(f, l);
		}
	}

	private void RunErrorDownloadFileNameDelegate(string fileName)
	{
		if (this._errorDownloadFileNameDelegate != null)
		{
			this._errorDownloadFileNameDelegate(fileName);
		}
	}

	/// <summary>
	/// Any other state, including None, is ignored, so the caller hears nothing for it.
	/// </summary>
	private void PrcessResult(PullData.State pullDataState)
	{
		switch (pullDataState)
		{
		case PullData.State.Finish:
			this.Uninit();
			if (this._successEndDelegate != null)
			{
				this._successEndDelegate();
			}
			break;
		}
	}

	public void StartDownload(string main, string sub, FloatLongDelegate progress, StringDelegate errorDownloadFileName, VoidDelegate endDelegate)
	{
		Debugger.Log("-->StartDownload-->");
		this._progressDelegate = progress;
		this._errorDownloadFileNameDelegate = errorDownloadFileName;
		this._successEndDelegate = endDelegate;
		// Wrappers are passed rather than the raw delegates, so a later StartDownload that
		// replaces the fields also redirects callbacks from a run still in progress.
		Singleton<PullData>.Instance.Start(main, sub, new FloatLongDelegate(this.RunProgressDelegate), new StringDelegate(this.RunErrorDownloadFileNameDelegate), new PullDataResultDelegate(this.PrcessResult));
	}
}
