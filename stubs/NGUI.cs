// Stand-in for the NGUI add-on's UILabel and UITexture: a label keeps its text and a texture is a plain
// behaviour that can be switched on and off. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UITexture : MonoBehaviour {}
