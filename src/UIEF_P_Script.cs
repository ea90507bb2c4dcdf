/// <summary>
/// The effect boxes of the special upgrades, shown as UIEF_A_Script shows its own.
/// </summary>
public class UIEF_P_Script : UIEF_A_Script {

	public static new UIEF_P_Script instance;

	void Awake () {
		instance = this;
	}
}
