// Stand-in for 2D Toolkit (tk2d): sprites and text meshes keep what they are set to show;
// buttons are behaviours, and a disabled one ignores presses.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public string spriteName;

	public void SetSprite(string newSpriteName) { spriteName = newSpriteName; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteCollection : MonoBehaviour { }
