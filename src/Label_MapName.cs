/*
 * Shows map NumMap's name from DataBaseScript whenever the object is enabled.
 */
using UnityEngine;

public class Label_MapName : MonoBehaviour
{

    public int NumMap;

    public UILabel Label_Mapname;
    void OnEnable()
    {
        Label_Mapname.text = string.Empty + DataBaseScript.instance.DataGet_Text_MapName(NumMap);
    }
}
