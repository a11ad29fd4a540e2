/*
 * Turns on-screen button touches into driving input for the player car: TouchTracker writes to
 * PlayerCar_Script22's static fields, and TouchTracker1 does the same, line for line, for
 * PlayerCar_Script23. Each instance follows one finger. Begin hit-tests the touch against the
 * static button rectangles and sets this tracker's flags. Update turns those flags into
 * acceleration, steering and brake values, and End clears the flags and zeroes those values.
 * Because the values live in static fields, every tracker writes to the same state and the latest
 * write stands.
 */
using UnityEngine;
using System;

[Serializable]
public class TouchTracker {
	public int fingerId;
	public Touch touch;
	/// <summary>
	/// Set on every Update and cleared only by Clean, so it marks a tracker that has received a
	/// touch since its last Clean.
	/// </summary>
	public bool isDirty;
	public float totalTime;
	public Touch firstTouch;
	Transform cube;
	Camera cameraC;
	public bool brake;
	public bool gearChanged;
	public Transform target;
	public enum eDirections {
		Right,
		Left,
		Down,
		Up
	}
	/// <summary>
	/// Per-finger flags set in Begin and read by Update and End; End resets only the values whose
	/// flags are still true.
	/// </summary>
	public bool moveForward,moveleft,moveright,moveBackward,Lifterup,Lifterdown;
	public PlayerCar_Script22 player;
	public  bool Accelerate;
	public  bool isSteering;
	public bool steer;
	public bool isActive=true;
	public bool isConsumed;
	/// <summary>
	/// Begin runs before Update, so the flags it sets are applied to the car within this same
	/// constructor call.
	/// </summary>
	public TouchTracker(Touch firstTouch) {
		fingerId = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		Begin(firstTouch);
		Update(firstTouch);

	}
	virtual public void Begin(Touch touch) 
	{
		// Touch positions count y from the bottom of the screen while the button rectangles count
		// from the top, so y is flipped: on an 800-pixel-high screen a touch at (100, 50) is
		// tested as (100, 750).
		Vector2 guiPosition = new Vector2(touch.position.x, Screen.height - touch.position.y);
		// The direction comes from the parking-gear flag at the moment of the press: true gives
		// moveForward and false gives moveBackward.
		if(PlayerCar_Script22.btnForwardRect.Contains(guiPosition))
		{
			Debug.Log("forword button pressed");
			PlayerCar_Script22.ForwardButtonPressed = true;
			if(PlayerCar_Script22.ForwardButtonPressed && PlayerCar_Script22.isParkingGear)
			{
				moveForward = true;
			}
			else if(!PlayerCar_Script22.isParkingGear && PlayerCar_Script22.ForwardButtonPressed)
			{
				moveBackward = true;
			}
		}
		if(PlayerCar_Script22.btnBackwardRect.Contains(guiPosition))
		{
			PlayerCar_Script22.isReversed = true;
			if(PlayerCar_Script22.isReversed)
			{
				brake = true;
			}
		}
		// Left and right are tested independently, so a touch inside both rectangles sets both
		// flags, and Update then leaves steervalue at 1 because right is applied last.
		if(PlayerCar_Script22.LeftbuttonRect.Contains(guiPosition))
		{
			PlayerCar_Script22.LeftButtonPressed = true;
			if(PlayerCar_Script22.LeftButtonPressed)
			{
				moveleft = true;
			}
		}
		if(PlayerCar_Script22.RightbuttonRect.Contains(guiPosition))
		{
			PlayerCar_Script22.RightButtonPressed = true;
			if(PlayerCar_Script22.RightButtonPressed)
			{
				moveright = true;
			}
		}

		// Flips the gear flag on each press that starts a tracker; holding the finger down does
		// not flip it again.
		if(PlayerCar_Script22.tglbtnParkingRect.Contains(guiPosition))
		{
			if(!PlayerCar_Script22.isParkingGear)
			{
				PlayerCar_Script22.isParkingGear = true;
			}
			else
			{
				PlayerCar_Script22.isParkingGear = false;
			}
		}
	}
	
	virtual public void Update(Touch touch) {
		this.touch = touch;
		isDirty = true;
		// If the gear flag changes while the finger is held, the direction flags swap.
		// Forward-to-backward takes effect in this same call because the moveBackward block
		// follows, so moveForward with the gear now false sets Accelration to -0.9 at once.
		if(moveForward)
		{
			if(PlayerCar_Script22.isParkingGear)
			{
				PlayerCar_Script22.Accelration = 0.9f;
			}
			else
			{
			PlayerCar_Script22.isParkingGear = false;
			moveForward = false;
			moveBackward = true;
			}

		}
		// The opposite swap only sets moveForward, so +0.9 is written on the next Update and not
		// on this one.
		if(moveBackward)
		{
			if(!PlayerCar_Script22.isParkingGear)
			{
			PlayerCar_Script22.Accelration = -0.9f;
	       }
			else
			{
				PlayerCar_Script22.isParkingGear = true;
				moveForward = true;
				moveBackward = false;
			}
		}

		if(moveleft)
		{
			PlayerCar_Script22.steervalue = -1;
		}

		if(moveright)
		{
			PlayerCar_Script22.steervalue = 1;
		}

		if(Lifterup)
		{
		}
		if(Lifterdown)
		{
		}

	
		if(brake)
		{
			PlayerCar_Script22.brakevaue = 1000;
		}
	}
	
	virtual public void Clean() {
		isDirty = false;
	}
	
	/// <summary>
	/// Each flag still set is cleared and its static value zeroed, so lifting one steering finger
	/// sets steervalue to 0 even if another tracker still holds a steering button.
	/// </summary>
	virtual public void End() {
		if(moveForward)
		{
			moveForward = false;
			PlayerCar_Script22.ForwardButtonPressed = false;
			PlayerCar_Script22.Accelration =0;
		}
		if(moveBackward)
		{
			moveBackward = false;
			PlayerCar_Script22.ForwardButtonPressed = false;
			PlayerCar_Script22.Accelration =0;
		}
		if(moveleft)
		{
			moveleft = false;
			PlayerCar_Script22.LeftButtonPressed = false;
			PlayerCar_Script22.steervalue = 0;
		}
		if(moveright)
		{
			moveright = false;
			PlayerCar_Script22.RightButtonPressed = false;
			PlayerCar_Script22.steervalue = 0;
		}
		if(Lifterup)
		{
		}
		if(Lifterdown)
		{
		}
		if(brake)
		{
			brake = false;
			PlayerCar_Script22.isReversed = false;
			PlayerCar_Script22.brakevaue = 0;
		}
		Vector2 distance = touch.position - firstTouch.position;
		distance /= totalTime;  // convert to points/sec
	}
}
[Serializable]
public class TouchTracker1 {
	public int fingerId;
	public Touch touch;
	public bool isDirty;
	public float totalTime;
	public Touch firstTouch;
	Transform cube;
	Camera cameraC;
	public bool brake;
	public bool gearChanged;
	public Transform target;
	public enum eDirections {
		Right,
		Left,
		Down,
		Up
	}
	public bool moveForward,moveleft,moveright,moveBackward,Lifterup,Lifterdown;
	public PlayerCar_Script23 player;
	public  bool Accelerate;
	public  bool isSteering;
	public bool steer;
	public bool isActive=true;
	public bool isConsumed;
	public TouchTracker1(Touch firstTouch) {
		fingerId = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		Begin(firstTouch);
		Update(firstTouch);
		
	}
	virtual public void Begin(Touch touch) 
	{
		Vector2 guiPosition = new Vector2(touch.position.x, Screen.height - touch.position.y);
		if(PlayerCar_Script23.btnForwardRect.Contains(guiPosition))
		{
			Debug.Log("forword button pressed");
			PlayerCar_Script23.ForwardButtonPressed = true;
			if(PlayerCar_Script23.ForwardButtonPressed && PlayerCar_Script23.isParkingGear)
			{
				moveForward = true;
			}
			else if(!PlayerCar_Script23.isParkingGear && PlayerCar_Script23.ForwardButtonPressed)
			{
				moveBackward = true;
			}
		}
		if(PlayerCar_Script23.btnBackwardRect.Contains(guiPosition))
		{
			PlayerCar_Script23.isReversed = true;
			if(PlayerCar_Script23.isReversed)
			{
				brake = true;
			}
		}
		if(PlayerCar_Script23.LeftbuttonRect.Contains(guiPosition))
		{
			PlayerCar_Script23.LeftButtonPressed = true;
			if(PlayerCar_Script23.LeftButtonPressed)
			{
				moveleft = true;
			}
		}
		if(PlayerCar_Script23.RightbuttonRect.Contains(guiPosition))
		{
			PlayerCar_Script23.RightButtonPressed = true;
			if(PlayerCar_Script23.RightButtonPressed)
			{
				moveright = true;
			}
		}
		
		if(PlayerCar_Script23.tglbtnParkingRect.Contains(guiPosition))
		{
			if(!PlayerCar_Script23.isParkingGear)
			{
				PlayerCar_Script23.isParkingGear = true;
			}
			else
			{
				PlayerCar_Script23.isParkingGear = false;
			}
		}
	}
	
	virtual public void Update(Touch touch) {
		this.touch = touch;
		isDirty = true;
		// Same direction swap as in TouchTracker: forward-to-backward applies in this call, and
		// backward-to-forward applies on the next.
		if(moveForward)
		{
			if(PlayerCar_Script23.isParkingGear)
			{
				PlayerCar_Script23.Accelration = 0.9f;
			}
			else
			{
				PlayerCar_Script23.isParkingGear = false;
				moveForward = false;
				moveBackward = true;
			}
			
		}
		if(moveBackward)
		{
			if(!PlayerCar_Script23.isParkingGear)
			{
				PlayerCar_Script23.Accelration = -0.9f;
			}
			else
			{
				PlayerCar_Script23.isParkingGear = true;
				moveForward = true;
				moveBackward = false;
			}
		}
		
		if(moveleft)
		{
			PlayerCar_Script23.steervalue = -1;
		}
		
		if(moveright)
		{
			PlayerCar_Script23.steervalue = 1;
		}
		
		if(Lifterup)
		{
		}
		if(Lifterdown)
		{
		}
		
		
		if(brake)
		{
			PlayerCar_Script23.brakevaue = 1000;
		}
	}
	
	virtual public void Clean() {
		isDirty = false;
	}
	
	/// <summary>
	/// The static fields it zeroes are shared with every other TouchTracker1.
	/// </summary>
	virtual public void End() {
		if(moveForward)
		{
			moveForward = false;
			PlayerCar_Script23.ForwardButtonPressed = false;
			PlayerCar_Script23.Accelration =0;
		}
		if(moveBackward)
		{
			moveBackward = false;
			PlayerCar_Script23.ForwardButtonPressed = false;
			PlayerCar_Script23.Accelration =0;
		}
		if(moveleft)
		{
			moveleft = false;
			PlayerCar_Script23.LeftButtonPressed = false;
			PlayerCar_Script23.steervalue = 0;
		}
		if(moveright)
		{
			moveright = false;
			PlayerCar_Script23.RightButtonPressed = false;
			PlayerCar_Script23.steervalue = 0;
		}
		if(Lifterup)
		{
		}
		if(Lifterdown)
		{
		}
		if(brake)
		{
			brake = false;
			PlayerCar_Script23.isReversed = false;
			PlayerCar_Script23.brakevaue = 0;
		}
		Vector2 distance = touch.position - firstTouch.position;
		distance /= totalTime;  // convert to points/sec
	}
}
