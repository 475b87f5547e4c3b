// Stand-in for the Vuforia AR SDK (camera device, object tracker, data sets; a device and native vision
// SDK). There is no AR camera here: the camera calls do nothing and report success; the one ObjectTracker
// keeps the data sets made on it, a data set "loads" when its file exists, and the state manager lists the
// TrackableBehaviour components present in the scene. VuforiaBehaviour's callbacks never fire.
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

        public bool Init(CameraDirection direction) { return true; }
        public bool Deinit() { return true; }
        public bool Start() { return true; }
        public bool Stop() { return true; }
        public bool SetFocusMode(FocusMode mode) { return true; }
        public bool SetFrameFormat(Image.PIXEL_FORMAT format, bool enabled) { return true; }
    }

    public abstract class Tracker
    {
        public bool Start() { return true; }
        public void Stop() { }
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

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this) Instance = null;
        }

        public void RegisterVuforiaStartedCallback(Action callback) { }
        public void RegisterVuforiaInitializedCallback(Action callback) { }
        public void RegisterVuforiaInitErrorCallback(Action callback) { }
        public void RegisterOnPauseCallback(Action<bool> callback) { }
        public void RegisterTrackablesUpdatedCallback(Action callback) { }
    }
}
