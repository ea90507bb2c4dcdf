/*
 * Debug buttons, drawn with immediate-mode GUI, log DataTableManager data for the idid index: a
 * weapon name, two values from GetWeaponData(10, 3) and four language fields.
 */
using UnityEngine;
using System;

public class Test : MonoBehaviour {

    public Int32 idid;
    public string Name;

	// Use this for initialization
	void Start () {
	
	}

	void OnGUI() {

        if (GUI.Button(new Rect(0, 0, 100, 100), "ITEM NAME" )) {
            // idid must be a valid index or key into refWeapon.
            Debug.Log(DataTableManager.Instance.refWeapon[idid].ITEM_NAME);
        }

        // float formation test
        if (GUI.Button(new Rect(100, 0, 100, 100), "result"))
        {
            // GetWeaponData is called twice; element 0 is logged as dam and element 1 as at_spped.
            float dam = DataTableManager.Instance.GetWeaponData(10, 3)[0];
            float at_spped = DataTableManager.Instance.GetWeaponData(10, 3)[1];


            Debug.Log("dam = " + dam + "\nat_spped = " + at_spped);
        }

        // Language debug ! work well.
        if (GUI.Button(new Rect(100, 100, 100, 100), "Language"))
        {
            Debug.Log(DataTableManager.Instance.refLanguage[idid].EN);
            Debug.Log(DataTableManager.Instance.refLanguage[idid].KO);
            Debug.Log(DataTableManager.Instance.refLanguage[idid].RU);
            Debug.Log(DataTableManager.Instance.refLanguage[idid].JP);
        }

    }

}
