using UnityEngine;

public class LV_Manager : MonoBehaviour 
{
	/*how to use*/
	//LV_Manager.instance.lv_Cal(double)  // this is lv of the player
	//LV_Manager.instance.now_max_exp_cal(int)  //max of exp
	//LV_Manager.instance.now_exp_cal(double, int)  //now exp
	

	public static LV_Manager instance;

	
	void Awake()
	{
		instance = this;
	}
	
		
	public int lv_Cal(double exp)
	{
		// Level is floor(sqrt((exp+100)/100)), so level n starts at 100*(n*n-1) exp; exp 0 gives
		// 1, exp 300 gives 2, exp 800 gives 3.
		float con = Mathf.Sqrt((((float)exp + 100) * 0.01f));
		int num = (int) con;
		// Level is capped at 30 whatever the experience.
		if(num > 30)
		{
			num = 30;
		}
		return num;
	}
	
	public double now_max_exp_cal(int lv)
	{
		// Exp span of level lv, from 100*(lv*lv-1) to 100*((lv+1)*(lv+1)-1); lv 2 gives 500.
		return 100 + 200 * lv ;
	}
	
	public double now_exp_cal(double exp, int lv)
	{
		// Exp gained inside level lv; exp 450 at lv 2 gives 150.
		return exp - 100*((lv * lv) - 1);
	}
	
	
	

}
