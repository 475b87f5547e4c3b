// Stand-in for the Vuforia AR SDK (camera device, object tracker, data sets; a device and native vision
// SDK). There is no AR camera and no tracking here: the camera device keeps its direction, focus mode, frame
// formats and whether it runs, and its calls report success; the one ObjectTracker keeps whether it runs and
// the data sets made on it, a data set "loads" when its file exists, and the state manager lists the
// TrackableBehaviour components present in the scene. VuforiaBehaviour keeps the callbacks registered on it
// and calls the initialized and started ones when it starts, the pause ones on the application's pause; no
// trackable is ever found, so the trackables-updated and init-error ones are never called.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Vuforia
{
    public class VuforiaUnity
    {
        public enum StorageType
        {
            STORAGE_APP,
            STORAGE_APPRESOURCE,
            STORAGE_ABSOLUTE,
        }
    }

    public class Image
    {
        public enum PIXEL_FORMAT
        {
            UNKNOWN_FORMAT,
        }
    }

    public class CameraDevice
    {
        public enum CameraDirection
        {
            CAMERA_DEFAULT,
            CAMERA_BACK,
            CAMERA_FRONT,
        }

        public enum FocusMode
        {
            FOCUS_MODE_NORMAL,
            FOCUS_MODE_CONTINUOUSAUTO,
        }

        public static CameraDevice Instance { get; } = new CameraDevice();

        readonly HashSet<Image.PIXEL_FORMAT> frameFormats = new HashSet<Image.PIXEL_FORMAT>();

        public CameraDirection Direction { get; private set; }
        public bool Running { get; private set; }
        public FocusMode Focus { get; private set; }

        public bool Init(CameraDirection direction) { Direction = direction; return true; }
        public bool Deinit() { Direction = CameraDirection.CAMERA_DEFAULT; return true; }
        public bool Start() { Running = true; return true; }
        public bool Stop() { Running = false; return true; }
        public bool SetFocusMode(FocusMode mode) { Focus = mode; return true; }

        public bool SetFrameFormat(Image.PIXEL_FORMAT format, bool enabled)
        {
            if (enabled) frameFormats.Add(format);
            else frameFormats.Remove(format);
            return true;
        }

        public bool FrameFormatEnabled(Image.PIXEL_FORMAT format) { return frameFormats.Contains(format); }
    }

    public abstract class Tracker
    {
        public bool IsActive { get; private set; }

        public bool Start() { IsActive = true; return true; }
        public void Stop() { IsActive = false; }
    }

    public class ObjectTracker : Tracker
    {
        readonly List<DataSet> dataSets = new List<DataSet>();

        public DataSet CreateDataSet()
        {
            var dataSet = new DataSet();
            dataSets.Add(dataSet);
            return dataSet;
        }

        public bool ActivateDataSet(DataSet dataSet)
        {
            return dataSet != null && dataSets.Contains(dataSet);
        }

        public IEnumerable<DataSet> GetDataSets()
        {
            return dataSets.ToArray();
        }
    }

    public class DataSet
    {
        public string Path { get; private set; }
        public VuforiaUnity.StorageType FileStorageType { get; private set; }

        public static bool Exists(string path, VuforiaUnity.StorageType storageType)
        {
            return File.Exists(path);
        }

        public bool Load(string path, VuforiaUnity.StorageType storageType)
        {
            Path = path;
            FileStorageType = storageType;
            return File.Exists(path);
        }

        public bool DestroyAllTrackables(bool destroyGameObject)
        {
            return true;
        }
    }

    public class StateManager
    {
        public IEnumerable<TrackableBehaviour> GetTrackableBehaviours()
        {
            return UnityEngine.Object.FindObjectsOfType<TrackableBehaviour>();
        }
    }

    public class TrackerManager
    {
        public static TrackerManager Instance { get; } = new TrackerManager();

        readonly ObjectTracker objectTracker = new ObjectTracker();
        readonly StateManager stateManager = new StateManager();

        public T GetTracker<T>() where T : Tracker
        {
            return objectTracker as T;
        }

        public StateManager GetStateManager()
        {
            return stateManager;
        }
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public string TrackableName { get { return mTrackableName; } }

        public string mTrackableName = "";
    }

    public class DefaultTrackableEventHandler : MonoBehaviour
    {
    }

    public class VuforiaBehaviour : MonoBehaviour
    {
        public static VuforiaBehaviour Instance { get; private set; }

        readonly List<Action> initializedCallbacks = new List<Action>();
        readonly List<Action> startedCallbacks = new List<Action>();
        readonly List<Action> initErrorCallbacks = new List<Action>();
        readonly List<Action<bool>> pauseCallbacks = new List<Action<bool>>();
        readonly List<Action> trackablesUpdatedCallbacks = new List<Action>();

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            foreach (Action callback in initializedCallbacks.ToArray()) callback();
            foreach (Action callback in startedCallbacks.ToArray()) callback();
        }

        void OnApplicationPause(bool paused)
        {
            foreach (Action<bool> callback in pauseCallbacks.ToArray()) callback(paused);
        }

        void OnDestroy()
        {
            if (Instance == this) Instance = null;
        }

        public void RegisterVuforiaStartedCallback(Action callback) { startedCallbacks.Add(callback); }
        public void RegisterVuforiaInitializedCallback(Action callback) { initializedCallbacks.Add(callback); }
        public void RegisterVuforiaInitErrorCallback(Action callback) { initErrorCallbacks.Add(callback); }
        public void RegisterOnPauseCallback(Action<bool> callback) { pauseCallbacks.Add(callback); }
        public void RegisterTrackablesUpdatedCallback(Action callback) { trackablesUpdatedCallbacks.Add(callback); }
    }
}
