using UnityEngine;
using System;

/// <summary>
/// Serializable lets instances show in the inspector when held in serialized fields.
/// </summary>
[Serializable]
public class TruckTracker
{
	// public enum used to control the swipe directions
	public enum eDirections { Right, Left, Down, Up};

	// Public fields that identify and track the touch: the finger, the current touch,
	//  the first touch and whether the touch is still dirty.

	public int     fingerId;
	public Touch   touch;
	public bool    isDirty;
	public float   totalTime;
	public Touch    firstTouch;
	
	UnityEngine.Transform cube;
	UnityEngine.Camera cameraC;
		
	public bool brake = false;
	public bool gearChanged = false;
	
	public UnityEngine.Transform target;
	public bool moveForward, moveleft, moveright, moveBackward;
	public bool Lifterup, Lifterdown;
	public bool boost;
	
	public PlayerCar_Script player;
	
	public bool Accelerate = false;
	// The constructor receives the first touch, records its finger and handles it at once.
	public TruckTracker( Touch firstTouch )
	{
		fingerId       = firstTouch.fingerId;
		this.firstTouch = firstTouch;
		// Begin then Update runs on the first touch, so a pressed control takes effect in the same
		// frame.
		Begin( firstTouch );
		Update( firstTouch );
	}
	public bool isSteering = false;
	public bool steer = false;
	public bool IsActive = true;
	public bool ControlsVisible;
	
	// Checks which on-screen control the touch started on
	public virtual void Begin( Touch touch) 
	{
		// Touch y counts up from the bottom while the GUI rects count down from the top, so y is
		// flipped before hit-testing.
		Vector2 bPos = new Vector2(touch.position.x, Screen.height - touch .position.y);
		
		// Each control is tested on its own, so a touch inside overlapping rects triggers all of
		// them.
		if(PlayerCar_Script.btnForwardRect.Contains(bPos))
		{	
			Debug.Log("forword button pressed");
			
			PlayerCar_Script.ForwardButtonPressed = true;
			// Forward drives only while isParkingGear is true; otherwise the same button reverses.
			if(PlayerCar_Script.ForwardButtonPressed && PlayerCar_Script.isParkingGear)
				moveForward = true;
			else if(!PlayerCar_Script.isParkingGear && PlayerCar_Script.ForwardButtonPressed)
				moveBackward = true;
		}
		if(PlayerCar_Script.btnBackwardRect.Contains(bPos))
		{
			PlayerCar_Script.isReversed = true;
			if(PlayerCar_Script.isReversed)	
				brake = true; 
		}
		if(PlayerCar_Script.btnBoostRect.Contains (bPos))
			PlayerCar_Script.isBoost = boost = true;
		// Each new touch on the parking button flips the gear once.
		if(PlayerCar_Script.tglbtnParkingRect.Contains (bPos))
		{	
			
			if (!PlayerCar_Script.isParkingGear)
			{
				PlayerCar_Script.isParkingGear = true;
			}
			else
			{
				PlayerCar_Script.isParkingGear = false;
			}
		
		}
	}
		
	// Applies acceleration or braking while the touch is held
	public virtual void Update( Touch touch ) 
	{		
		this.touch = touch;
		
		isDirty    = true;
		
		// The backward check runs after this one, so switching to reverse applies -0.9 in the same
		// call.
		if(moveForward)
			if(PlayerCar_Script.isParkingGear)
				PlayerCar_Script.Accelration = 0.9f;
			else 
			{
				PlayerCar_Script.isParkingGear = false;
				moveForward = false;
				moveBackward = true;
			}
		if (moveBackward)
			if(!PlayerCar_Script.isParkingGear)
				PlayerCar_Script.Accelration = -0.9f;
			else
			{
				PlayerCar_Script.isParkingGear = true;
				moveForward = true;
				moveBackward = false;
			}
		// The brake value is rewritten on every update while the brake touch is held.
		if(brake)
		{
			PlayerCar_Script.brakevaue = 200;
		}
			
		
	}

	// Method called to clean up the state to not be swiping any longer.
	public virtual void Clean()
	{
		isDirty   = false;
	}

	// Called when the touch ends; releases the pressed controls.
	public virtual void End() {
		if(moveBackward)
		{
			moveBackward = false;
			PlayerCar_Script.ForwardButtonPressed = false;
			PlayerCar_Script.Accelration = 0;
		}
		if(moveForward)
		{
			moveForward = false;
			PlayerCar_Script.ForwardButtonPressed = false;
			PlayerCar_Script.Accelration = 0;
		}
		if(brake)
		{
			brake = false;
			PlayerCar_Script.isReversed = false;
			PlayerCar_Script.brakevaue = 0;
		}
		if(boost)
			PlayerCar_Script.isBoost = boost = false;
	}
}
