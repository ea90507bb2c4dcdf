/// <summary>
/// The box of BTN_HELMET buttons, and the helmet picked in it, as Sd_ScirptBox does for shields.
/// </summary>
public class Helmet_ScirptBox : Sd_ScirptBox {

	public static new Helmet_ScirptBox instance;

	void Awake () {
		instance = this;
	}
}
