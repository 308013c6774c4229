/*
 * A plain value holder pairing a car's GameObject with five float stats, each read and written
 * through its own get and set method with no checks on the value.
 */
using UnityEngine;

public class CarInformation {
	private float mWeight;
	private float mAcceleration;
	private float mSpeed;
	private float mHandling;
	private float mBraking;
	/// <summary>
	/// Stays null until setCar is called; getCar returns whatever was last stored.
	/// </summary>
	private GameObject car;

	public float getWeight(){
		return mWeight;
	}
	public void setWeight(float _mWeight){
		mWeight = _mWeight;
	}
	public float getAcceleration(){
		return mAcceleration;
	}
	public void setAcceleration(float _mAcceleration){
		mAcceleration = _mAcceleration;
	}
	public float getSpeed(){
		return mSpeed;
	}
	public void setSpeed(float _mSpeed){
		mSpeed = _mSpeed;
	}
	public float getHandling(){
		return mHandling;
	}
	public void setHandling(float _mHandling){
		mHandling = _mHandling;
	}
	public float getBraking(){
		return mBraking;
	}
	public void setBraking(float _mBraking){
		mBraking = _mBraking;
	}
	public GameObject getCar(){
		return car;
	}
	public void setCar(GameObject mCar){
		car=mCar;
	}
}
