using UnityEngine;

public class ItemManager : MonoBehaviour {
    public GameObject[] Item;

    /// <summary>
    /// Null until Start runs; with several instances, the last started wins.
    /// </summary>
    public static ItemManager instance;
    // Use this for initialization
    private void Start() {
        instance = this;
    }
}
