using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarSteeringWheel : MonoBehaviour
{
	public float wheelSize;

	public Vector2 deltaPivot = Vector2.zero;

	public float wheelFreeSpeed = 200;

	public Texture2D wheelTexture;

	private bool wheelBeingHeld;

	private Rect wheelPosition;

	private Vector2 wheelCenter;

	private float wheelTempAngle;

	private int touchId = -1;

	[NonSerialized]
	public static float maximumAngle = 50;

	[NonSerialized]
	public static float wheelAngle = 200;

	public virtual void Start()
	{
		wheelSize = Screen.width / 4;
		wheelBeingHeld = false;
		wheelPosition = new Rect(Screen.width - wheelSize - 20, Screen.height - wheelSize - 20, wheelSize, wheelSize);
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
	}

	public static float GetAngle()
	{
		return wheelAngle;
	}

	public virtual void Update()
	{
		CarControl.steerMax = (int)wheelAngle;
		if (!(wheelAngle >= 0))
		{
			CarMain.SteerLR = -1;
			BusMain.BusSteerLR = -1;
		}
		if (!(wheelAngle <= 0))
		{
			CarMain.SteerLR = -1;
			BusMain.BusSteerLR = -1;
		}
		if (wheelBeingHeld)
		{
			Vector2 touchPosition = default(Vector2);
			int index = 0;
			Touch[] touches = Input.touches;
			int length = touches.Length;
			if (0 < length)
			{
				do
				{
					if (touches[index].fingerId == touchId)
					{
						touchPosition = touches[index].position;
						if (touches[index].phase == TouchPhase.Ended || touches[index].phase == TouchPhase.Canceled)
						{
							wheelBeingHeld = false;
						}
					}
					index++;
				}
				while (index < length);
			}
			float touchAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			if (!(Vector2.Distance(touchPosition, wheelCenter) <= 20))
			{
				if (!(touchPosition.x <= wheelCenter.x))
				{
					wheelAngle -= touchAngle - wheelTempAngle;
				}
				else
				{
					wheelAngle += touchAngle - wheelTempAngle;
				}
			}
			if (!(wheelAngle <= maximumAngle))
			{
				wheelAngle = maximumAngle;
			}
			else if (!(wheelAngle >= 0 - maximumAngle))
			{
				wheelAngle = 0 - maximumAngle;
			}
			wheelTempAngle = touchAngle;
		}
		else
		{
			int index2 = 0;
			Touch[] touches2 = Input.touches;
			int length2 = touches2.Length;
			if (0 < length2)
			{
				do
				{
					if (touches2[index2].phase == TouchPhase.Began && wheelPosition.Contains(new Vector2(touches2[index2].position.x, Screen.height - touches2[index2].position.y)))
					{
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, touches2[index2].position - wheelCenter);
						touchId = touches2[index2].fingerId;
					}
					index2++;
				}
				while (index2 < length2);
			}
			if (!Mathf.Approximately(0, wheelAngle))
			{
				float returnStep = wheelFreeSpeed * Time.deltaTime;
				if (!(Mathf.Abs(returnStep) <= Mathf.Abs(wheelAngle)))
				{
					wheelAngle = 0;
				}
				else if (!(wheelAngle <= 0))
				{
					wheelAngle -= returnStep;
				}
				else
				{
					wheelAngle += returnStep;
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		Matrix4x4 matrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(0 - wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = matrix;
	}

	public virtual void Main() { }
}
