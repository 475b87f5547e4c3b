/*
 * Base for a one-shot asynchronous load whose GetEnumerator steps the work. It reports progress,
 * and then a final success flag with the bundle name, to delegates that PendingAction can extend
 * while the load is pending.
 */
using System;
using System.Collections;

public abstract class AsynRequest : IDisposable, IEnumerable
{
    protected BoolStringDelegate EndAction;

    protected bool IsDisposed;

    protected FloatStringDelegate ProgressAction;

    /// <summary>
    /// rootDir must be non-null. Trailing slashes and then trailing backslashes are trimmed, so
    /// "Bundles//" becomes "Bundles".
    /// </summary>
    protected AsynRequest(string rootDir, string abName, FloatStringDelegate progress, BoolStringDelegate end)
    {
        IsDisposed = false;
        IsDone = false;

        RootDir = rootDir;
        if (RootDir.EndsWith("/"))
        {
            RootDir = rootDir.TrimEnd('/');
        }
        if (RootDir.EndsWith("\\"))
        {
            RootDir = RootDir.TrimEnd('\\');
        }

        ABName = abName;
        ProgressAction = progress;
        EndAction = end;
    }

    public string ABName { get; protected set; }

    public string RootDir { get; protected set; }

    public bool IsDone { get; protected set; }

    /// <summary>
    /// Only EndAction is dropped here; ProgressAction stays attached.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        EndAction = null;
        IsDone = false;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Adds more listeners to a pending request; a null argument leaves the existing delegate
    /// unchanged.
    /// </summary>
    public void PendingAction(FloatStringDelegate progress, BoolStringDelegate end)
    {
        if (ProgressAction != null) { ProgressAction += progress; }
        else if (progress != null) {
            ProgressAction = progress;
        }

        if (EndAction != null) { EndAction += end; }
        else if (end != null) {
            EndAction = end;
        }
    }

    protected virtual void RunProgressAction(float progress)
    {
        if (ProgressAction != null) { ProgressAction(progress, ABName); }
    }

    /// <summary>
    /// IsDone is set before the callback, so listeners already see the request as finished.
    /// </summary>
    protected virtual void RunEndAction(bool state)
    {
        IsDone = true;
        if (EndAction != null) { EndAction(state, ABName); }
    }

    protected virtual void Dispose(bool flag)
    {
        if (IsDisposed) { return; }
        IsDisposed = flag;
    }

    #region Abstract

    public abstract IEnumerator GetEnumerator();

    #endregion
}
