//一个会旋转的小圈圈，用于登录提示用户的操作（请勿触碰）
using UnityEngine;
/// <summary>
/// Wait spinner whose children 001 to 005 are turned by the timer callback that ShowCore registers.
/// </summary>
public class UIWaitPanel : UIBase<UIWaitPanel>
{
	private Transform _animation1;
	private Transform _animation2;
	private Transform _animation3;
	private Transform _animation4;
	private Transform _animation5;

	private float _send;

	private float _angle;

	public override string Name
	{
		get
		{
			return "ui/uipanelwait";
		}	
	}

	protected override void InitCore()
	{
		// Each of the five named children must exist, since .transform is read on every lookup
		// result.
		_animation1 = Transform.FindChild("001").transform;
		_animation2 = Transform.FindChild("002").transform;
		_animation3 = Transform.FindChild("003").transform;
		_animation4 = Transform.FindChild("004").transform;
		_animation5 = Transform.FindChild("005").transform;
		_angle = 10;
		_send = 1;
	}
	
	protected override void ShowCore()
	{
		float time = 0f;
		// Each callback turns 001 by _angle * _send = 10 degrees, then sets 002 and 004 to its new
		// angle minus 8 and 003 and 005 to it plus 10, so the pieces keep fixed offsets from 001.
		AddTimer(0.05f, () =>
			{
				time += Time.deltaTime;
				float z = _animation1.localEulerAngles.z + _angle * _send;
				_animation1.localEulerAngles = new Vector3(0, 0, z);

				float z2 = _animation1.localEulerAngles.z + (-(_angle * _send * 0.8f));

				_animation2.localEulerAngles = new Vector3(0, 0, z2);

				float z3 = _animation1.localEulerAngles.z + _angle * _send;

				_animation3.localEulerAngles = new Vector3(0, 0, z3);

				float z4 = _animation1.localEulerAngles.z + (-(_angle * _send * 0.8f));
				
				_animation4.localEulerAngles = new Vector3(0, 0, z4);

				float z5 = _animation1.localEulerAngles.z + _angle * _send;
				
				_animation5.localEulerAngles = new Vector3(0, 0, z5);

				
			}, true);
	}



}
