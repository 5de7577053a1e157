/*
 * Product for a kit: main colours, shirt and shorts texture names with an alternate pair, and a
 * shirts icon path.
 */
using UnityEngine;

public class Equipment : Product {

	public Color[] mainColors { get; set; }
	public string shirtTextureName { get; set; }
	public string shortsTextureName { get; set; }
	public string alternateShirtTextureName { get; set; }
	public string alternateShortsTextureName { get; set; }

	public override string iconPath {
		get {
			return "LockerRoom/Shirts";
		}
	}

	public Equipment () {}
}
