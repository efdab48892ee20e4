/*
 * Draws an on-screen steering wheel and turns touch drags into the static wheelAngle, clamped to
 * plus or minus maximumAngle. CarControl.steerMax reads that angle each Update, and GetAngle
 * returns it. Start sizes the wheel and places it in the bottom-right corner. While the wheel is
 * held, the angle moves by the change in the touch's angle around the wheel centre. After release
 * it springs back toward zero at wheelFreeSpeed degrees per second, and OnGUI rotates the texture
 * by the same angle.
 */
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
		// Uses integer division, so a screen 1280 pixels wide gives a 320-pixel wheel. Update and
		// OnGUI rely on the rect set here.
		wheelSize = Screen.width / 4;
		wheelBeingHeld = false;
		wheelPosition = new Rect(Screen.width - wheelSize - 20, Screen.height - wheelSize - 20, wheelSize, wheelSize);
		// wheelPosition is in GUI coordinates with y pointing down, while touches have y pointing
		// up. The centre's y is therefore flipped as Screen.height - y - height/2.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
	}

	public static float GetAngle()
	{
		return wheelAngle;
	}

	public virtual void Update()
	{
		// The cast truncates toward zero, so 12.7 becomes 12 and -12.7 becomes -12.
		CarControl.steerMax = (int)wheelAngle;
		if (wheelAngle < 0)
		{
			CarMain.SteerLR = -1;
			BusMain.BusSteerLR = -1;
		}
		if (wheelAngle > 0)
		{
			CarMain.SteerLR = -1;
			BusMain.BusSteerLR = -1;
		}
		if (wheelBeingHeld)
		{
			Vector2 touchPosition = default(Vector2);
			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId == touchId)
				{
					touchPosition = touch.position;
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}
			// Vector2.Angle is unsigned (0 to 180), so the sign of the change comes from which
			// side of the centre the touch is on.
			float touchAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			// Touches within 20 pixels of the centre are skipped, because the angle to a point
			// that close jumps sharply with small moves.
			if (Vector2.Distance(touchPosition, wheelCenter) > 20)
			{
				if (touchPosition.x > wheelCenter.x)
				{
					// On the right side, a touch angle that goes from 30 to 40 subtracts 10. The
					// result is a negative wheelAngle, which OnGUI draws as a clockwise turn.
					wheelAngle -= touchAngle - wheelTempAngle;
				}
				else
				{
					wheelAngle += touchAngle - wheelTempAngle;
				}
			}
			if (wheelAngle > maximumAngle)
			{
				wheelAngle = maximumAngle;
			}
			else if (wheelAngle < -maximumAngle)
			{
				wheelAngle = -maximumAngle;
			}
			// The angle is stored so that the next frame applies only the new change, not the
			// total.
			wheelTempAngle = touchAngle;
		}
		else
		{
			foreach (Touch touch in Input.touches)
			{
				// The touch's y is flipped into GUI coordinates before it is tested against
				// wheelPosition.
				if (touch.phase == TouchPhase.Began && wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
				{
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
					touchId = touch.fingerId;
				}
			}
			if (!Mathf.Approximately(0, wheelAngle))
			{
				float returnStep = wheelFreeSpeed * Time.deltaTime;
				// Snaps to zero instead of overshooting. At 200 deg/s and 0.016 s a step is 3.2,
				// so an angle of 2 becomes 0.
				if (Mathf.Abs(returnStep) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
				}
				else if (wheelAngle > 0)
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
		// The rotation changes GUI.matrix, so the saved matrix is restored after drawing to keep
		// later GUI upright.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = matrix;
	}

	public virtual void Main() { }
}
