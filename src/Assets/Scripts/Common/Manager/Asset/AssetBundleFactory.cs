/*
 * Declares a three-value result enum, callbacks for pull completion and progress by asset bundle
 * name, and a generic factory contract for loading, handing out, taking back and unloading named
 * assets.
 */
using UnityEngine;

namespace Assets.Scripts.Common.Manager.Asset {
    public enum ResultState : int {
        None = 0,
        Failed,
        Success
    }

    public delegate void PullDataEndDelegate(bool state, string abName);
    public delegate void PullDataProgressDelegate(float progress, string abName);

    public interface IAssetFactory<T> {
        void Unload(string abName);
        void UnloadAll();
        void AsynLoad(string abName, int initNum, FloatStringDelegate progress, BoolStringDelegate end);
        T Retrive(string abName);
        void Takeback(string abName, T instance);
    }
}
