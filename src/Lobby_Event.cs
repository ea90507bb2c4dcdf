/*
 * Shows the text saved under NOTICE1 in the lobby event label when the object starts.
 */
using UnityEngine;

public class Lobby_Event : MonoBehaviour 
{
	public UILabel Label_Event;
	
	private int EventNum;

	void Start () 
	{
		CheckUI();
	}
	
	private void CheckUI()
	{		
		Label_Event.text = string.Empty + PlayerPrefs.GetString("NOTICE1");
	}
	

}
