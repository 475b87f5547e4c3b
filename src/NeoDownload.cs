/*
 * Downloads one named file relative to AssetLoader's LoadRoot through NeoHTTP, optionally passing
 * a size and CRC32 for validation, and reports progress and completion through callbacks. On
 * success the request's description string, which the code treats as the downloaded file's path,
 * is passed to subEnd on a worker thread through PumpsLowCSWrap; the file is then deleted and end
 * is told whether subEnd threw. Only the most recent request id is kept, so Stop aborts just that
 * one.
 */
using System;
using System.IO;
using AOT;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;

/// <summary>
/// Network framework for Url requests.
/// </summary>
public sealed class NeoDownload : IDisposable
{
    private readonly NeoHTTP _neoHttp;
    /// <summary>
    /// Overwritten by each AsynLoad call.
    /// </summary>
    private string _currentHttpRequestId;

    /// <summary>
    /// 已经释放的标记
    /// </summary>
    private bool Disposed;

    public NeoDownload()
    {
        _neoHttp = new NeoHTTP();
    }

    /// <summary>
    /// Returns without calling any callback when abName is empty or AssetLoader.Init(string) has
    /// not set LoadRoot.
    /// </summary>
    public void AsynLoad(string abName, PullDataProgressDelegate progress, PullDataEndDelegate end, PullDataEndDelegate subEnd,
        bool validatHash, string crc32Code, long filesize)
    {
        if (string.IsNullOrEmpty(abName))
        {
            return;
        }

        if (string.IsNullOrEmpty(Singleton<AssetLoader>.Instance.LoadRoot))
        {
            return;
        }

        NeoHTTPRequest.ValidateInfo validateInfo = null;
        if (validatHash)
        {
            validateInfo = new NeoHTTPRequest.ValidateInfo((int)filesize, crc32Code);
        }

        Debug.Log((abName.Replace(".nz", string.Empty)) + "\n" + "[in download]");
        _currentHttpRequestId = _neoHttp.RequestRaw(Singleton<AssetLoader>.Instance.LoadRoot,
            abName, null, validateInfo, (id, current, size) =>
            {
                //progress
                if (null != progress)
                {
                    // Fraction of bytes received, e.g. 512 of 2048 gives 0.25; zero received
                    // reports 0 without dividing.
                    progress(0 == current ? 0 : current / (size * 1f), abName);
                }
            }, (id, state, description) =>
            {
                //end
                if (!state)
                {
                    if (null != end)
                    {
                        end(false, abName);
                    }
                    Debug.LogError(description);
                    return;
                }

                //这里之后有子线程,所以处理不当会导致状态问题
                var hasException = false;
                // hasException is captured by both lambdas: the worker sets it, and the completion
                // callback reads it to decide end's result.
                PumpsLowCSWrap.Init();
                //子线程中校验数据与解压缩
                PumpsLowCSWrap.RunOnThread(() =>
                {
                    try
                    {
                        if (null != subEnd)
                        {
                            subEnd(true, description);
                        }
                    }
                    catch (Exception e)
                    {
                        // The completion callback deletes the file again; File.Delete does not
                        // throw when the file is already gone.
                        File.Delete(description);
                        hasException = true;
                        Debug.LogError("[NeoDownload EXCPTION] " + e + "\n->" + description);
                    }
                }, () =>
                {
                    //结果返回给主线程
                    File.Delete(description);
                    if (null != end)
                    {
                        end(!hasException, abName);
                    }
                });
            });
    }

    /// <summary>
    /// 暂停下载
    /// </summary>
    public void Stop()
    {
        // Aborts only the id from the latest AsynLoad.
        _neoHttp.Abort(_currentHttpRequestId);
    }
    #region IDisposable
    /// <summary>
    /// Perform additional custom release actions.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (Disposed)
        {
            return;
        }

        // Only marks the object; the NeoHTTP client is not released here.
        Disposed = true;
    }
    #endregion
}
