using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LuaFramework
{
    /// <summary>
    /// Helpers the books' Lua calls where a C# generic or a loop is easier than a chain of wrap calls.
    /// </summary>
    public static class LuaHelper
    {
        /// <summary>
        /// A type by its full name, searched in every loaded assembly; null if there is none.
        /// </summary>
        public static Type GetType(string classname)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(classname);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the object's Localize component the term, so its text shows the term's translation.
        /// </summary>
        public static void I2SetTerm(GameObject go, string term)
        {
            Localize localize = go.GetComponent<Localize>();
            if (localize != null)
            {
                localize.SetTerm(term, null);
            }
        }

        public static AnimationState[] GetAnimationStates(Animation anim)
        {
            System.Collections.Generic.List<AnimationState> states = new System.Collections.Generic.List<AnimationState>();
            foreach (AnimationState state in anim)
            {
                states.Add(state);
            }
            return states.ToArray();
        }

        public static int GetAnimationStatesLength(AnimationState[] states)
        {
            return states.Length;
        }

        /// <summary>
        /// Puts the transform at the local height x raised by heightOffset, keeping its other coordinates.
        /// </summary>
        public static void LocalHeight(Transform t, float x, float heightOffset)
        {
            Vector3 position = t.localPosition;
            position.y = x + heightOffset;
            t.localPosition = position;
        }

        /// <summary>
        /// Makes the named clip the one the Animation plays by default.
        /// </summary>
        public static void SetDefaultAnimClip(Animation anim, string clipName)
        {
            AnimationClip clip = anim.GetClip(clipName);
            if (clip != null)
            {
                anim.clip = clip;
            }
        }

        public static Collider GetColliderInChildren(GameObject go)
        {
            return go.GetComponentInChildren<Collider>();
        }

        /// <summary>
        /// Whether a finger is down while a UI object of the event system is selected.
        /// </summary>
        public static bool IsTouchOnUI()
        {
            EventSystem eventSystem = EventSystem.current;
            return eventSystem != null && Input.touchCount > 0 && eventSystem.currentSelectedGameObject != null;
        }
    }
}
