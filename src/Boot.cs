/*
 * A Product whose only additions are a texture name that can be set freely and an empty
 * constructor.
 */
using UnityEngine;

public class Boot : Product {

	public string textureName { get; set; }

	public Boot() {}
}
