/*
 * Plays an entrance for UI elements each time the object is enabled. Every target jumps 800 units
 * off its position in its chosen direction, then the targets tween back one by one.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

//2次开场的动画队列 基于ugui的物体
public class AnimationQueue : MonoBehaviour
{
	public Transform[] targets; // 目标队列
	public Direction[] directions; // 出现方向
	
	private Vector3[] oringinalPoses; // 位置缓存
	
	void Awake()
	{
		// Home positions are cached once, so every replay ends at the positions held at Awake.
		oringinalPoses = new Vector3[targets.Length];
		for (int i = 0; i < targets.Length; i++)
		{
			oringinalPoses[i] = targets[i].localPosition;
		}
	}
	
	void Start()
	{
	}

	void OnEnable()
	{
		StartCoroutine("Play");
	}
	
	IEnumerator Play()
	{
		for (int i = 0; i < targets.Length; i++)
		{
			Vector3 offset = Vector3.zero;
			if (directions[i] == Direction.Up)
			{
				offset = new Vector3(0,800,0);
			}
			if (directions[i] == Direction.Down)
			{
				offset = new Vector3(0,-800,0);
			}
			if (directions[i] == Direction.Left)
			{
				offset = new Vector3(-800,0,0);
			}
			if (directions[i] == Direction.Right)
			{
				offset = new Vector3(800,0,0);
			}
			targets[i].localPosition = new Vector3(targets[i].localPosition.x,targets[i].localPosition.y,targets[i].localPosition.z) + offset;
		}
		
		for (int i = 0; i < targets.Length; i++)
		{
			targets[i].DOLocalMove(oringinalPoses[i], 0.3f);
			
			// Each tween lasts 0.3 seconds and starts 0.1 seconds after the previous one, so they
			// overlap.
			yield return new WaitForSeconds (0.1f);
		}
	}
}
