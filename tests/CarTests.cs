/*
 * Checks the car controls end to end: each test builds a car and a bus, places one control, feeds
 * touches through Scene.Frame and asserts the wheel or transform values the vehicles end up with.
 */
using UnityEngine;
using Xunit;

public class CarTests : Scene
{
	private CarControl car;

	private CarControl bus;

	public CarTests()
	{
		car = Host.Vehicle("Car", typeof(CarMain));
		bus = Host.Vehicle("Bus", typeof(BusMain));
	}

	[Fact]
	public void HandbrakeBrakesBothVehiclesBackWheelsUntilReleased()
	{
		Host.Button<BrakeButton>(10, 10);
		Frame(TouchPhase.Began, 20, 20);
		// Move runs only in FixedUpdate, the first message of a frame, so a value a button sets
		// later in a frame reaches the wheels one frame on. That is why a second frame follows
		// here, and why the Stationary touches repeat below.
		Host.Frame();
		Assert.Equal(new[] { 100f, 100f, 100f, 100f }, new[] { car.BackLeftWheel.brakeTorque, car.BackRightWheel.brakeTorque, bus.BackLeftWheel.brakeTorque, bus.BackRightWheel.brakeTorque });
		Frame(TouchPhase.Ended, 300, 300);
		Host.Frame();
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { car.BackLeftWheel.brakeTorque, car.BackRightWheel.brakeTorque, bus.BackLeftWheel.brakeTorque, bus.BackRightWheel.brakeTorque });
	}

	[Fact]
	public void ThrottleDrivesTheCarsBackWheels()
	{
		Host.Button<ShootButton>(10, 10);
		Frame(TouchPhase.Began, 20, 20);
		Frame(TouchPhase.Stationary, 20, 20);
		// Only the back wheels are driven: throttle 1 times motorTorque 25.
		Assert.Equal(new[] { 0f, 0f, 25f, 25f }, new[] { car.FrontLeftWheel.motorTorque, car.FrontRightWheel.motorTorque, car.BackLeftWheel.motorTorque, car.BackRightWheel.motorTorque });
	}

	[Fact]
	public void SteeringWheelTurnsClampedSteersAndReturns()
	{
		Host.Script<CarSteeringWheel>("CarSteeringWheel");
		// A touch that begins at 100,100, outside the wheel area, does not turn the wheel even
		// when moved across it.
		Frame(TouchPhase.Began, 100, 100);
		Frame(TouchPhase.Moved, 780, 120);
		Assert.Equal(0, CarSteeringWheel.wheelAngle);
		Frame(TouchPhase.Began, 680, 200);
		Frame(TouchPhase.Moved, 780, 120);
		// A drag from 680,200 to 780,120 stops at -50, and two frames later both vehicles steer
		// 50.
		Assert.Equal(-50, CarSteeringWheel.wheelAngle);
		Frame(TouchPhase.Stationary, 780, 120);
		Frame(TouchPhase.Stationary, 780, 120);
		Assert.Equal(new[] { 50f, 50f }, new[] { car.FrontLeftWheel.steerAngle, bus.FrontRightWheel.steerAngle });
		Frame(TouchPhase.Ended, 780, 120);
		Host.Frame();
		// One frame after release, the wheel has come back from -50 to -46.
		Assert.Equal(-46, CarSteeringWheel.wheelAngle, 3);
		Frame(TouchPhase.Began, 680, 200);
		Frame(TouchPhase.Moved, 680, 40);
		Assert.Equal(50, CarSteeringWheel.wheelAngle);
		Frame(TouchPhase.Stationary, 680, 40);
		Frame(TouchPhase.Stationary, 680, 40);
		Assert.Equal(new[] { -50f, -50f }, new[] { car.FrontRightWheel.steerAngle, bus.FrontLeftWheel.steerAngle });
	}

	[Fact]
	public void FlipRightsTheCarThenTheBus()
	{
		foreach (CarControl vehicle in new[] { car, bus })
		{
			vehicle.transform.localEulerAngles = new Vector3(10, 20, 30);
			vehicle.rigidbody.velocity = vehicle.rigidbody.angularVelocity = new Vector3(1, 1, 1);
		}
		Host.Button<FlipButton>(10, 10);
		// One press rights only the car: x and z rotation are zeroed, y is kept, it is lifted to
		// 0,1.6,0, and it is stopped.
		Frame(TouchPhase.Began, 20, 20);
		Assert.Equal(new Vector3(0, 20, 0), car.transform.localEulerAngles);
		Assert.Equal(new Vector3(0, 1.6f, 0), car.transform.position);
		Assert.Equal(new[] { Vector3.zero, Vector3.zero }, new[] { car.rigidbody.velocity, car.rigidbody.angularVelocity });
		Assert.Equal(new Vector3(10, 20, 30), bus.transform.localEulerAngles);
		// The next touch ending on the button, alongside a second finger, rights the bus.
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(20, 20) }, new Touch { fingerId = 1, position = new Vector2(300, 300) } };
		Host.Frame();
		Assert.Equal(new Vector3(0, 20, 0), bus.transform.localEulerAngles);
		Assert.Equal(new Vector3(0, 1.6f, 0), bus.transform.position);
		Assert.Equal(new[] { Vector3.zero, Vector3.zero }, new[] { bus.rigidbody.velocity, bus.rigidbody.angularVelocity });
	}

	[Fact]
	public void TurboPutsTorqueOnAllFourWheels()
	{
		CarButtons turbo = Host.Script<CarButtons>("CarButtons");
		turbo.FrontLeftWheel = car.FrontLeftWheel;
		turbo.FrontRightWheel = car.FrontRightWheel;
		turbo.BackLeftWheel = car.BackLeftWheel;
		turbo.BackRightWheel = car.BackRightWheel;
		// 420 lies just left of the turbo area (425-475), so no torque is applied; 450 is inside
		// and puts 40 on all four wheels.
		Frame(TouchPhase.Ended, 420, 120);
		Assert.Equal(0, car.FrontLeftWheel.motorTorque);
		Frame(TouchPhase.Ended, 450, 120);
		Assert.Equal(new[] { 40f, 40f, 40f, 40f }, new[] { car.FrontLeftWheel.motorTorque, car.FrontRightWheel.motorTorque, car.BackLeftWheel.motorTorque, car.BackRightWheel.motorTorque });
	}
}
