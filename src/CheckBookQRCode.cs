/*
 * Runs an endless scan-and-activate loop. It scans a QR code through CheckQRDataCSWrap and checks
 * the license with ActivationChecker. When needed it registers the scanned code as a key, then
 * activates it locally, reporting each stage to a result delegate as a CheckState. Init starts the
 * loop on the Pumps runner and Uninit stops it; Pause idles the loop at the top of a cycle and
 * suppresses reports.
 */
using System.Collections;
using UnityEngine;

public static class CheckBookQRCodeCSWrap
{
    public static CheckBookQRCode Instance
    {
        get { return Singleton<CheckBookQRCode>.Instance; }
    }
}

public class CheckBookQRCode : Singleton<CheckBookQRCode>
{
    /// <summary>
    /// 输出状态
    /// </summary>
    public enum CheckState
    {
        /// <summary>
        /// 初始化摄像头
        /// </summary>
        Init = 0,

        /// <summary>
        /// 正在验证二维码的EAN码
        /// </summary>
        Check = 1,

        /// <summary>
        /// 本地验证出错，将尝试在线验证EAN
        /// </summary>
        LocalCheckFailed = 2,

        /// <summary>
        /// 尝试在线验证BAN失败
        /// </summary>
        OnlineCheckFailed = 3,

        /// <summary>
        /// 本地验证成功
        /// </summary>
        Finish = 4,

        /// <summary>
        /// 不需要激活
        /// </summary>
        NoNeedAct = 5,
    }

    /// <summary>
    /// 当前状态
    /// </summary>
    public CheckState CurrentState {get; private set;}

    private Transform _checkCamera;
    private int _mainID;
    CheckBookQRCodeDelegate _resultDelegate;
    private bool _pause;

    public bool Pause
    {
        get
        {
            return _pause;
        }

        set
        {
            Debug.LogError("CheckBookQRCode Pause:" + value);
            _pause = value;
            // Pausing is forwarded to the QR reader, which the loop itself also pauses after each
            // capture and unpauses before the next scan.
            CheckQRDataCSWrap.Instance.Pause = value;
        }
    }

    private void RunResultDelegate(CheckState state)
    {
        // While paused, state changes are dropped, not queued.
        if (Pause)
        {
            return;
        }

        if (_resultDelegate != null)
        {
            _resultDelegate(state);
        }
    }

    public override void Uninit()
    {
        if(!InitOk)
        {
            return;
        }
        InitOk = false;
        _resultDelegate = null;
        CheckQRDataCSWrap.Instance.Uninit();
        MonoBehaviourSingleton<Pumps>.Get().Stop(_mainID);
    }

    /// <summary>
    /// 创建读取二维码码
    /// </summary>
    /// <param name="targetCamera">渲染摄像机</param>
    /// <param name="resultDelegate">结果回调</param>
    public void Init(Transform targetCamera, CheckBookQRCodeDelegate resultDelegate)
    {
        // A second Init before Uninit is ignored, keeping the first delegate and camera.
        if (InitOk)
        {
            return;
        }
        InitOk = true;

        Pause = false;
        _resultDelegate = resultDelegate;
        _checkCamera = targetCamera;
        // Uninit uses the ID returned by Pumps to stop this loop.
        _mainID = MonoBehaviourSingleton<Pumps>.Get().Run(UpdateState());
    }

    IEnumerator UpdateState()
    {
        while (true)
        {
            // Pause is checked only here, so a cycle already under way keeps running while paused,
            // with its reports suppressed.
            if (Pause)
            {
                yield return null;
                continue;
            }

            CurrentState = CheckState.Init;
            RunResultDelegate(CurrentState);

            //开始解码
            string catchedCode = string.Empty;
            
            //读取二维码
            CheckQRDataCSWrap.Instance.DefaultWaitingTime = 0.2f;
            CheckQRDataCSWrap.Instance.Pause = false;
            // The capture callback pauses the reader and stores the code; the loop below waits
            // until that code is non-empty.
            CheckQRDataCSWrap.Instance.Init(string.Empty, (qrCode) => {
                CheckQRDataCSWrap.Instance.Pause = true;
                catchedCode = qrCode;
            }, _checkCamera);
            //等待扫描成功
            //扫描成功的结果为EAN+  
            while(string.IsNullOrEmpty(catchedCode))
            {
                yield return null;
            }
            CurrentState = CheckState.Check;
            RunResultDelegate(CurrentState);

            // Already-activated sub-states skip every network step and report NoNeedAct.
            if (!KeyUtils.IsActiviated(StaticConst.CurrentSubState))
            {
                //检查是否一新激活码格式激活
                bool result = false;
                UGUIManager.ShowWaiting();
                Singleton<ActivationChecker>.Instance.CheckLic(() => { result = true; });
                while (!result)
                {
                    yield return null;
                }
                UGUIManager.CloseMessageBox();
                // A network error reports LocalCheckFailed, waits 3 seconds and restarts from a
                // new scan.
                if (Singleton<ActivationChecker>.Instance.bneterror)
                {
                    CurrentState = CheckState.LocalCheckFailed;
                    RunResultDelegate(CurrentState);
                    yield return new WaitForSeconds(3f);
                    continue;
                }
                else
                {
                    //检查扫描到的二维码是否已经激活
                    if (!Singleton<ActivationChecker>.Instance.bActivated)
                    {
                        // The scanned code is sent as the activation key; a network failure here
                        // also leaves bregisted false and reports OnlineCheckFailed.
                        yield return Singleton<ActivationChecker>.Instance.Activate(catchedCode);
                        if (!Singleton<ActivationChecker>.Instance.bregisted)
                        {
                            CurrentState = CheckState.OnlineCheckFailed;
                            RunResultDelegate(CurrentState);
                            yield return new WaitForSeconds(3f);
                            continue;
                        }
                    }
                }
                //成功了激活当前激活码
                //二维码上的码是EAN+的方式
                KeyUtils.ActivateCur(KeyUtils.IsAlbumUnlockKey(catchedCode), catchedCode);
                CurrentState = CheckState.Finish;
                RunResultDelegate(CurrentState);
            }
            else
            {
                //如果是激活状态，则不再激活
                CurrentState = CheckState.NoNeedAct;
                // As with Finish, the loop then starts a new cycle at once, reporting Init and
                // scanning again.
                RunResultDelegate(CurrentState);
            }   
        }
    }   
}
