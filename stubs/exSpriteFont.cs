// Stand-in for the sprite-font label of a Unity add-on: only the text that the shop sets.
using UnityEngine;

public class exSpriteFont : MonoBehaviour {
	public string text;
}
