using UnityEngine;

public class ScrollBehaviour : MonoBehaviour
{
    //The scrolling uv-coordinates (x and y) defined within the Unity editor.
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);

    public int materialIndex = 0;
    public string textureName = "_MainTex";

    //The actual uv-coordinates that are applied to the texture.
    Vector2 uvOffset = Vector2.zero;

    void LateUpdate()
    {
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (GetComponent<Renderer>().enabled)
        {
            GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
        }
    }
}
