// Stand-in for the NGUI widgets that the game's screens use: their state is kept for the host to show.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }

	public static ControlScheme currentScheme = ControlScheme.Mouse;
	// The object under the host's pointer.
	public static GameObject hoveredObject;

	public static bool IsHighlighted(GameObject go)
	{
		return hoveredObject == go;
	}
}
