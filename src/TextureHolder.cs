/*
 * Exposes a serialized texture array for other code, with no behaviour of its own.
 */
using UnityEngine;

public class TextureHolder : MonoBehaviour {
    public Texture[] textures;
    
}
