/*
 * Product with a crest icon path and a settable texture name.
 */
using UnityEngine;

public class Crest : Product {

	public override string iconPath {
		get {
			return "LockerRoom/Crests";
		}
	}

	public string textureName { get; set; }

	public Crest() {}
}
