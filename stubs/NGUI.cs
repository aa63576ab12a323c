// Stand-in for the UI library (NGUI): the two widgets the scripts use, as components that keep
// what is set on them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
}
