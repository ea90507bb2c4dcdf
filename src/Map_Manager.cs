using UnityEngine;

public class Map_Manager : MonoBehaviour 
{
	/*Map Manager 사용법*/
	//	Map_Manager.instance.MapData_Manager[int].MAPNAME		- map name
	//	Map_Manager.instance.MapData_Manager[int].INFORTEXT		- infor text
	//	Map_Manager.instance.MaxStageNumber - max limited stage

	public static Map_Manager instance;

	[System.Serializable]
	public class MapData
	{
		public string MAPNAME;
		public string INFORTEXT;
	}
	
	/// <summary>
	/// Filled in the Inspector; indexed by map number.
	/// </summary>
	public MapData[] MapData_Manager;
	
	/// <summary>
	/// Highest stage the player may reach.
	/// </summary>
	public int MaxStageNumber;

	void Awake()
	{
		instance = this;
	}
	
}
