/*
 * Scrolls a material's texture offset by uvAnimationRate units per second, so the texture appears
 * to move.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour {
    public int materialIndex = 0;
    public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
    public string textureName = "_MainTex";
    
    Vector2 uvOffset = Vector2.zero;
    
	void LateUpdate() 
    {
        uvOffset += ( uvAnimationRate * Time.deltaTime );
        // The offset keeps growing while the renderer is disabled; only the write is skipped.
        if(GetComponent<Renderer>().enabled)
        {
            GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
    }
}
