/*
 * Static helpers over the Vuforia API for the rest of the program. They switch between the front
 * and back cameras, stop, start or briefly restart the object tracker, load and clear datasets,
 * prepare trackable GameObjects and register callbacks. Camera direction is the only state kept
 * here, and all tracker and dataset calls go through TrackerManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public static class ExtendVuforia
{
	/// <summary>
	/// Direction last passed to Init by ChangeView; it starts at back, so the first ChangeView
	/// switches to the front camera.
	/// </summary>
	private static CameraDevice.CameraDirection currentVofuriaCamera = CameraDevice.CameraDirection.CAMERA_BACK;

	public static void ChangeView()
	{
		currentVofuriaCamera = ((currentVofuriaCamera != CameraDevice.CameraDirection.CAMERA_BACK) ? CameraDevice.CameraDirection.CAMERA_BACK : CameraDevice.CameraDirection.CAMERA_FRONT);
		// The camera is stopped and deinitialized before Init with the new direction, then started
		// and set to continuous autofocus again.
		CameraDevice.Instance.Stop();
		CameraDevice.Instance.Deinit();
		CameraDevice.Instance.Init(currentVofuriaCamera);
		CameraDevice.Instance.Start();
		CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
	}

	public static void RTCapBtn()
	{
		MonoBehaviourSingleton<Pumps>.Get(null, true).Run(RushCamera(), null);
	}

	/// <summary>
	/// Stops the object tracker, waits half a second, then starts it again; with no tracker it ends
	/// at once.
	/// </summary>
	private static IEnumerator RushCamera()
	{
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
		if (tracker != null)
		{
			tracker.Stop();
			yield return new WaitForSeconds(0.5f);
			tracker.Start();
		}
	}

	public static bool SetArCameraFocusMode(CameraDevice.FocusMode mode)
	{
		return CameraDevice.Instance.SetFocusMode(mode);
	}

	public static bool SetArCameraFrameFormat(Image.PIXEL_FORMAT mode, bool enabled)
	{
		return CameraDevice.Instance.SetFrameFormat(mode, enabled);
	}

	public static void RegisterVuforiaStartedCallback(VoidDelegate action)
	{
		if (VuforiaBehaviour.Instance == null)
		{
			return;
		}
		// action is checked for null when the callback fires, not when it is registered.
		VuforiaBehaviour.Instance.RegisterVuforiaStartedCallback(delegate
		{
			if (action != null)
			{
				action();
			}
		});
	}

	public static void RegisterVuforiaInitializedCallback(VoidDelegate action)
	{
		if (VuforiaBehaviour.Instance == null)
		{
			return;
		}
		VuforiaBehaviour.Instance.RegisterVuforiaInitializedCallback(delegate
		{
			if (action != null)
			{
				action();
			}
		});
	}

	public static void RegisterOnPauseCallback(BoolDelegate action)
	{
		// Unlike the started, initialized and init-error helpers, this one does not check
		// VuforiaBehaviour.Instance for null.
		VuforiaBehaviour.Instance.RegisterOnPauseCallback(delegate(bool flag)
		{
			if (action != null)
			{
				action(flag);
			}
		});
	}

	public static void RegisterTrackablesUpdatedCallback(VoidDelegate action)
	{
		VuforiaBehaviour.Instance.RegisterTrackablesUpdatedCallback(delegate
		{
			if (action != null)
			{
				action();
			}
		});
	}

	public static void RegisterVuforiaInitErrorCallback(VoidDelegate action)
	{
		if (VuforiaBehaviour.Instance == null)
		{
			return;
		}
		VuforiaBehaviour.Instance.RegisterVuforiaInitErrorCallback(delegate
		{
			if (action != null)
			{
				action();
			}
		});
	}

	public static void StopTrack()
	{
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
		if (tracker == null)
		{
			Debug.LogError("[ERROR VUFORIA]->StopTrack: miss objectTracker");
			return;
		}
		tracker.Stop();
	}

	public static void StartTrack()
	{
		// The microphone check runs before the tracker lookup, so it happens even when tracking
		// cannot start.
		Singleton<CamCheckPlugin>.Instance.ChkMicrophone();
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
		if (tracker == null)
		{
			Debug.LogError("[ERROR VUFORIA]->StartTrack: miss objectTracker");
			return;
		}
		tracker.Start();
	}

	public static void DestroyDataset()
	{
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
		if (tracker == null)
		{
			Debug.LogError("[ERROR VUFORIA]->DestroyPreDataset: miss objectTracker");
			return;
		}
		IEnumerable<DataSet> dataSets = tracker.GetDataSets();
		foreach (DataSet dataSet in dataSets)
		{
			Debug.Log("[LOG VUFORIA] DestroyDataset : " + dataSet.Path + "->" + dataSet.FileStorageType);
			// Destroys every trackable of each dataset the tracker holds, logging the dataset's
			// path and storage type.
			dataSet.DestroyAllTrackables(true);
		}
	}

	public static bool LoadDataset(string path)
	{
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
		// path is an absolute file path; a DataSet is created even when the file is missing or
		// fails to load.
		DataSet dataSet = tracker.CreateDataSet();
		if (!DataSet.Exists(path, VuforiaUnity.StorageType.STORAGE_ABSOLUTE))
		{
			Debug.Log("[ERROR VUFORIA] LoadDataset miss file: " + path);
			return false;
		}
		bool flag = dataSet.Load(path, VuforiaUnity.StorageType.STORAGE_ABSOLUTE);
		if (!flag)
		{
			Debug.Log("[ERROR VUFORIA] LoadDataset Failed: " + path);
			return false;
		}
		ObjectTracker objectTracker = tracker;
		// The tracker is stopped before activation and left stopped, so StartTrack must follow to
		// resume tracking.
		objectTracker.Stop();
		bool flag2 = tracker.ActivateDataSet(dataSet);
		if (!flag2)
		{
			Debug.Log("[ERROR VUFORIA] LoadDataset then ActivateDataSet Failed: " + path);
			return false;
		}
		return true;
	}

	public static TrackableBehaviour[] CreateTrackable()
	{
		IEnumerable<TrackableBehaviour> trackableBehaviours = TrackerManager.Instance.GetStateManager().GetTrackableBehaviours();
		if (trackableBehaviours == null)
		{
			return null;
		}
		List<TrackableBehaviour> list = new List<TrackableBehaviour>();
		foreach (TrackableBehaviour trackableBehaviour in trackableBehaviours)
		{
			// Names become "[VUF]-" plus the trackable name plus the instance id, so "page1" with
			// id -1200 gives "[VUF]-page1-1200". Each call adds another
			// DefaultTrackableEventHandler.
			trackableBehaviour.gameObject.name = "[VUF]-" + trackableBehaviour.TrackableName + trackableBehaviour.gameObject.GetInstanceID();
			trackableBehaviour.gameObject.AddComponent<DefaultTrackableEventHandler>();
			list.Add(trackableBehaviour);
		}
		return list.ToArray();
	}

	public static void DestroyTrackables(TrackableBehaviour[] list)
	{
		if (list == null)
		{
			return;
		}
		foreach (TrackableBehaviour trackableBehaviour in list)
		{
			// The whole GameObject is destroyed, not just the TrackableBehaviour; a null array is
			// ignored.
			UnityEngine.Object.Destroy(trackableBehaviour.gameObject);
		}
	}
}
