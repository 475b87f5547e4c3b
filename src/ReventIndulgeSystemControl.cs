/*
 * Runs a persistent timer that alternately raises uiEvent to show and to hide a view. While isShow
 * is false, the timer counts to 900 seconds, then resets and raises uiEvent with true. While
 * isShow is true, it counts to 180 seconds and then raises uiEvent with false.
 */
using UnityEngine;

public class ReventIndulgeSystemControl : MonoBehaviour
{
    public const float ReventIndulgeMaxTime = 900.0f;
    public const float PopViewMaxTime = 180.0f;

    public float curTim;

    /// <summary>
    /// Counts successful registrations; once it reaches 1, later instances remove themselves in
    /// Start.
    /// </summary>
    public static int InitTimes = 0;

    public static ReventIndulgeSystemControl Instance = null;

    public BoolDelegate uiEvent;

    public static bool isShow = false;

    private void RunUIEvent(bool state)
    {
        if (uiEvent != null)
        {
            uiEvent(state);
        }
    }
    
    private void Start()
    {
        if (InitTimes == 1)
        {
            Destroy(this);
            return;
        }

        if (Instance == null)
        {
            Instance = this;
            // Passing the component keeps its whole GameObject alive across scene loads.
            GameObject.DontDestroyOnLoad(Instance);
            InitTimes++;
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            RsetPopViewTime();
        }
    }

    public void RsetPopViewTime()
    {
    }

    private void Update()
    {
        if (Instance != null)
        {
            if (isShow)
            {
                // curTim is not reset on this branch, so the false event is raised every frame
                // until isShow or curTim changes.
                if (curTim >= PopViewMaxTime)
                {
                    RunUIEvent(false);
                }
                else
                {
                    // Time.deltaTime is scaled time, so both limits stretch or stop with
                    // Time.timeScale.
                    curTim += Time.deltaTime;
                }
            }
            else
            {
                if (curTim >= ReventIndulgeMaxTime)
                {
                    // Example: after 900 seconds hidden, curTim returns to 0 and the show event
                    // fires. If isShow then becomes true, the hide event follows 180 seconds
                    // later.
                    curTim = 0.0f;
                    RunUIEvent(true);
                }
                else
                {
                    curTim += Time.deltaTime;
                }
            }
        }
    }
}
