// Stand-in for NGUI's widgets (UIWidget, UISprite, UILabel, UITexture): not NGUI's code, only the members that
// the game's scripts call, written from those calls. Nothing is drawn: the host prints these values.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text;
}

public class UITexture : UIWidget
{
	public Rect uvRect = new Rect(0, 0, 1, 1);
}
