/*
 * Scrolls the texture offset of one material on this object's renderer. LateUpdate adds
 * uvAnimationRate scaled by frame time, so speed does not depend on frame rate.
 */
using UnityEngine;

public class ScrollingUVs : MonoBehaviour {
    public int materialIndex = 0;
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";

   Vector2 uvOffset = Vector2.zero;

private Renderer rdr;
private Material mat;

    void Awake(){
        rdr = GetComponent<Renderer>();
        if (rdr != null)
        {
            // materialIndex must lie within the renderer's materials array.
            mat = rdr.materials[materialIndex];
        }
    }

    void OnDestroy()
    {
        rdr = null;
        mat = null;
    }

   void LateUpdate() {
             // While the renderer is disabled the offset does not advance, and it resumes from the
             // stored value.
             if (rdr != null && rdr.enabled) {

                    if (mat != null)
                    {
                        // A rate of (1, 0) moves one full texture width per second.
                        uvOffset += (uvAnimationRate * Time.deltaTime);
                        mat.SetTextureOffset(textureName, uvOffset);
                    }
        }
    }
} 
