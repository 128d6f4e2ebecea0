// Stand-in for 2D Toolkit's sprite and button: nothing is drawn; only the members the scripts call.
using System.Collections.Generic;
using UnityEngine;

// A blank placeholder collection: a sprite is only its name, and its id is the name's index.
public class tk2dSpriteCollectionData {
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName (string name) {
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : MonoBehaviour {
	static tk2dSpriteCollectionData placeholder = new tk2dSpriteCollectionData();
	public tk2dSpriteCollectionData Collection = placeholder;
	public int spriteId;
	public Color color = new Color(1, 1, 1, 1);

	public void SetSprite (int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string downMessage, upMessage;
	public int num;

	// A touch: a disabled button ignores it.
	public void Tap () {
		if (!enabled) return;
		if (downMessage != null) targetObject.SendMessage(downMessage, num);
		if (upMessage != null) targetObject.SendMessage(upMessage, num);
	}
}
