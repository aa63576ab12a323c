/*
 * Copies SortLayer into this object's Renderer sorting order once at start, when a Renderer
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLayer : MonoBehaviour
{
    public int SortLayer;
    void Start()
    {
        Renderer rend = gameObject.GetComponent<Renderer>();
        if (rend != null)
        {
            rend.sortingOrder = SortLayer;
        }
    }

    void Update()
    {
        
    }
}
