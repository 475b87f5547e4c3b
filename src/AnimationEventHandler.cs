/*
 * Lets Lua functions be attached to named points of an Animator's clips by adding animation events
 * that call back into EvetHandler.
 */
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

public class AnimationEventHandler:MonoBehaviour
{
    private Dictionary<string , LuaFunction> funcDic = new Dictionary<string, LuaFunction>();

    public void EvetHandler(string name)
    {
        if (funcDic.ContainsKey(name))
        {
            // The animation event's string parameter selects the Lua function, which receives that
            // same name.
            funcDic[name].Call(name);
        }
    }

    public void AddEvent(LuaFunction func , string clipName , double time , string eventName)
    {
        GameObject obj = this.gameObject;
        AnimationEvent eve = new AnimationEvent();
        eve.time = (float)time;
        eve.stringParameter = eventName;
        eve.functionName = "EvetHandler";
        Animator anim = obj.GetComponent<Animator>();
        if(anim == null)
            return;
        AnimationClip[] clips = anim.runtimeAnimatorController.animationClips;
        foreach (var item in clips)
        {
            if (item.name == clipName)
            {
                // time is a fraction of the clip length: 0.5 on a 2-second clip fires at 1 second.
                // Earlier events with the same name are removed first, so repeated calls do not
                // stack.
                eve.time = item.length*(float)time;
                var kept = new List<AnimationEvent>(item.events);
                kept.RemoveAll(e => e.functionName == "EvetHandler" && e.stringParameter == eventName);
                item.events = kept.ToArray();
                item.AddEvent(eve);
            }
        }
        // Registered even when no clip matched; a missing Animator returns before this line.
        funcDic[eventName] = func;
    }
}
