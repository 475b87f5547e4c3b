// Stand-in for the EasyAR SDK's image targets and image tracker, a plain stand-in: no camera, no
// tracking. The settings are kept; no image or JSON is loaded (the calls return false / an empty list),
// the tracker never starts, and no event fires on its own.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyAR
{
    public class Target
    {
    }

    public class ImageTarget : Target
    {
        public Vector2 Size { get; set; }

        public bool LoadJsonFile(string path, StorageType storage, string name)
        {
            return false;
        }

        public bool LoadJsonString(string json, StorageType storage, string name)
        {
            return false;
        }

        public bool LoadImage(string path, StorageType storage, string name, Vector2 size)
        {
            return false;
        }

        public static List<Target> LoadListFromJsonFile(string path, StorageType storage)
        {
            return new List<Target>();
        }

        public static List<Target> LoadListFromJsonString(string json, StorageType storage)
        {
            return new List<Target>();
        }
    }

    public class ImageTracker
    {
    }

    public class ImageTargetBaseBehaviour : MonoBehaviour
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public Vector2 Size { get; set; }
        public StorageType Storage { get; set; }
        public bool ActiveTargetOnStart { get; set; }
        public ImageTarget Target { get; set; }
        public ImageTrackerBaseBehaviour trackerBaseBehaviour { get; set; }

        private readonly List<ImageTrackerBaseBehaviour> loaders = new List<ImageTrackerBaseBehaviour>();

        /// <summary>
        /// In this stub the list stays empty, because no target is ever loaded; in EasyAR it holds
        /// the trackers that this target has been loaded into.
        /// </summary>
        public List<ImageTrackerBaseBehaviour> Loaders
        {
            get { return loaders; }
        }

        public event Action<ImageTargetBaseBehaviour> TargetFound;
        public event Action<ImageTargetBaseBehaviour> TargetLost;
        public event Action<ImageTargetBaseBehaviour, ImageTrackerBaseBehaviour, bool> TargetLoad;
        public event Action<ImageTargetBaseBehaviour, ImageTrackerBaseBehaviour, bool> TargetUnload;

        public bool SetupWithImage(string path, StorageType storage, string name, Vector2 size)
        {
            return false;
        }

        public bool SetupWithJsonFile(string path, StorageType storage, string name)
        {
            return false;
        }

        public bool SetupWithJsonString(string json, StorageType storage, string name)
        {
            return false;
        }

        public bool SetupWithTarget(ImageTarget target)
        {
            return false;
        }

        public void Bind(ImageTrackerBaseBehaviour tracker)
        {
        }
    }

    public class ImageTargetBehaviour : ImageTargetBaseBehaviour
    {
    }

    public class ImageTrackerBaseBehaviour : DeviceUserAbstractBehaviour
    {
        public ImageTracker Tracker { get; set; }
        public int SimultaneousNum { get; set; }

        private readonly List<ImageTargetBaseBehaviour> loadedTargetBehaviours = new List<ImageTargetBaseBehaviour>();

        public List<ImageTargetBaseBehaviour> LoadedTargetBehaviours
        {
            get { return loadedTargetBehaviours; }
        }

        public event Action<ImageTrackerBaseBehaviour, ImageTargetBaseBehaviour, Target, bool> TargetLoad;
        public event Action<ImageTrackerBaseBehaviour, ImageTargetBaseBehaviour, Target, bool> TargetUnload;

        public bool StartTrack()
        {
            return false;
        }

        public bool StopTrack()
        {
            return false;
        }

        public void LoadImageTargetBehaviour(ImageTargetBaseBehaviour behaviour)
        {
        }

        public void UnloadImageTargetBehaviour(ImageTargetBaseBehaviour behaviour)
        {
        }
    }

    public class ImageTrackerBehaviour : ImageTrackerBaseBehaviour
    {
    }
}
