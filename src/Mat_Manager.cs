using UnityEngine;

public class Mat_Manager : MonoBehaviour 
{
	/*how to use*/
	//  Mat_Manager.instance.AdvanceMatData_Manager[0].GRADE
	//  Mat_Manager.instance.AdvanceMatData_Manager[0].mat1
	
	public static Mat_Manager instance;
	
	[System.Serializable]
	public class AdvanceMatData
	{
		public string GRADE;		//등급
		public int mat1;				//무기 재료 1
		public int mat2;				//무기 재료 2
		public int mat1_num;			//무기 재료 1 갯수
		public int mat2_num;			//무기 재료 2 갯수
	}
	
	/// <summary>
	/// One entry per grade, set in the Inspector.
	/// </summary>
	public AdvanceMatData[] AdvanceMatData_Manager;
	
	void Awake()
	{
		instance = this;
	}
}
