/*
 * Runs Pumps' coroutines through EngineLoop: Outer yields Inner, which waits 0.2 seconds, and the
 * log shows the order in which each part finished. The tests check that Run drives the nested
 * routine to its end before the end callback, that Stop drops both the rest and the callback, and
 * that PumpsLow's work runs off the main thread with its follow-up back on it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;

public class PumpsTests
{
    static IEnumerator Inner(List<string> log)
    {
        log.Add("inner");
        yield return new WaitForSeconds(0.2f);
        log.Add("inner done");
    }

    static IEnumerator Outer(List<string> log)
    {
        // Yielding an IEnumerator makes Outer wait until Inner has run out.
        yield return Inner(log);
        log.Add("outer done");
    }

    [Fact]
    public void RunRunsNestedRoutinesToTheirEndThenCallsEnd()
    {
        AppRun.Engine();
        var log = new List<string>();
        Pumps pumps = MonoBehaviourSingleton<Pumps>.Get("test");

        pumps.Run(Outer(log), () => log.Add("end"));
        Assert.Equal(1, pumps.GetCount());
        EngineLoop.Run(5f, () => log.Contains("end"));

        Assert.Equal(new[] { "inner", "inner done", "outer done", "end" }, log);
        Assert.Equal(0, pumps.GetCount());
    }

    [Fact]
    public void StopEndsARoutineWithoutItsEnd()
    {
        AppRun.Engine();
        var log = new List<string>();
        Pumps pumps = MonoBehaviourSingleton<Pumps>.Get("test");

        int id = pumps.Run(Outer(log), () => log.Add("end"));
        pumps.Stop(id);
        EngineLoop.Run(1f);

        Assert.DoesNotContain("outer done", log);
        Assert.DoesNotContain("end", log);
        Assert.Equal(0, pumps.GetCount());
    }

    [Fact]
    public void PumpsLowWorksOnAnotherThreadAndFollowsUpOnTheMainThread()
    {
        AppRun.Engine(0f);
        int main = Thread.CurrentThread.ManagedThreadId;
        int worker = 0, followUp = 0, frame = -1;
        Singleton<PumpsLow>.Instance.Init();

        Singleton<PumpsLow>.Instance.RunOnThread(() => worker = Thread.CurrentThread.ManagedThreadId, () =>
        {
            followUp = Thread.CurrentThread.ManagedThreadId;
            frame = Time.frameCount;
        });
        int start = Time.frameCount;
        EngineLoop.Run(5f, () => followUp != 0);

        Assert.NotEqual(0, worker);
        Assert.NotEqual(main, worker);
        Assert.Equal(main, followUp);
        // The follow-up must land on a frame after the one where the work was queued.
        Assert.True(frame > start);
    }
}
