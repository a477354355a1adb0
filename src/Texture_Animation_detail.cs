using UnityEngine;
using System.Collections;

/// <summary>
/// Steps through a columns by rows sprite sheet by moving the texture offset.
/// </summary>
public class Texture_Animation_detail: MonoBehaviour
{
    public int index = 0;
    public int columns = 2;
    public int rows = 2;
    /// <summary>
    /// Must be above zero, because zero makes each wait infinite.
    /// </summary>
    public float framesPerSecond = 10f;
    
    /// <summary>
    /// The coroutine runs to its first yield at once, so the first frame shown is index + 1.
    /// </summary>
    void Start()
    {
        StartCoroutine(updateTiling());
        
        // columns and rows must be positive; zero columns makes the integer division throw.
        Vector2 size = new Vector2(1.0f/columns,1.0f/rows);
        // sharedMaterial is changed, so every renderer using this material animates together.
        renderer.sharedMaterial.SetTextureScale("_MainTex", size);
        
        
    }
    
    /// <summary>
    /// With 2 by 2 frames, index 3 gives offset (1.5 - 1, 1 / 2) = (0.5, 0.5).
    /// </summary>
    IEnumerator updateTiling()
    {
        //infinite loop, make sure to use yield
        while (true)
        {
            //next frame
            ++index;
            
            //wrap to 0 if we have reached the last frame
            if (index >= rows * columns)
            {
                index = 0;	
            }
            
            //split into x and y indexes
            //(using integer division)
            Vector2 offset = new Vector2((float)index/columns - (index/columns),(float)(index / columns) / rows);
            
            //apply to the mesh renderer
            renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
            
            //wait for a bit
            yield return new WaitForSeconds(1.0f / framesPerSecond);
        }
	
	}
	
	
	
	
}
