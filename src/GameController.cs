/*
 * Spawns the player's car from a prefab list at a start transform and keeps the follow camera
 * aimed at that car's "focus" child. Start builds the car record through SetInfo, which
 * instantiates the prefab at index m_CurrentCar. Start then sets the status to Ready, which
 * GetGameStatus reports.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public class GameController : MonoBehaviour {

	[SerializeField]
	private GameObject[] m_CarList;

	[SerializeField]
	private Transform m_StartPosition;

	[SerializeField]
	private FollowCamera m_FollowCamera;

	private GameStatus sys_GameStatus;

	public enum GameStatus
	{
		Ready,
		Start,
		Over,
		Pause,
		Restart,
		Resume
	};

	public enum CarStatus
	{
		isForward,
		isBrake,
		isLeftMove,
		isRightMove
	}

	struct Car
	{
		public GameObject car;
		public float moveSpeed;
		public float turnSpeed;
		public bool brake;
		public CarStatus status;
	}
	
	private Car m_MyCar;
	private Car[] m_AICar;
	private int m_CurrentCar;

	// Use this for initialization
	void Start () 
	{
		m_CurrentCar = 0;
		m_MyCar = new Car();
		SetInfo(ref m_MyCar, 0, 0, false, CarStatus.isForward);

		sys_GameStatus = GameStatus.Ready;
	}

	void LateUpdate()
	{
		// This runs in LateUpdate, so the target is set after Update scripts have moved the car.
		// The null check skips any frame in which the car does not exist.
		if (m_MyCar.car)
		{
			m_FollowCamera.SetTarget(m_MyCar.car.transform.FindChild("focus"));
		}
	}

	private void SetInfo(ref Car m_Car, float _moveSpeed, float _turnSpeed, bool _brake, CarStatus _status)
	{
		m_Car.car =  Instantiate(m_CarList[m_CurrentCar], m_StartPosition.position, m_StartPosition.rotation) as GameObject;
		m_Car.moveSpeed = _moveSpeed;
		m_Car.turnSpeed = _turnSpeed;
		m_Car.brake = _brake;
		m_Car.status = _status;
	}

	public GameStatus GetGameStatus()
	{
		return sys_GameStatus;
	}
}
