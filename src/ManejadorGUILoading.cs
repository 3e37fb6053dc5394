/*
 * Builds a loading message in Awake and hides its object in Start, so the text is already placed
 * and filled whenever the object is turned back on.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorGUILoading : MonoBehaviour
{
    public GameObject ObjetoTextoLoading;
    private GUIText TextoLoading;

    public virtual void Awake()
    {
        SituarTextoLoading();
    }

    public virtual void Start()
    {
        ObjetoTextoLoading.SetActive(false);
    }

    public virtual void SituarTextoLoading()
    {
        TextoLoading = (GUIText) ObjetoTextoLoading.GetComponent(typeof(GUIText));
        // Zero position and scale leave pixelOffset as the only placement, in screen pixels. The z
        // of 2 sets its draw order among the GUI elements.
        TextoLoading.transform.position = Vector3.zero;
        int ReferenciaZ = 2;
        var position = TextoLoading.transform.position;
        position.z = ReferenciaZ;
        TextoLoading.transform.position = position;
        TextoLoading.transform.localScale = Vector3.zero;
        float MargenTextoX = Screen.width * 0.02f;
        var pixelOffset = TextoLoading.guiText.pixelOffset;
        pixelOffset.x = MargenTextoX;
        TextoLoading.guiText.pixelOffset = pixelOffset;
        // On an 800 by 480 screen the offset is (16, 480), which puts the text 16 pixels from the
        // left edge at the top of the screen.
        int MargenTextoY = Screen.height;
        pixelOffset = TextoLoading.guiText.pixelOffset;
        pixelOffset.y = MargenTextoY;
        TextoLoading.guiText.pixelOffset = pixelOffset;
        TextoLoading.text = "LOADING . . . . .";
    }

    public virtual void Main()
    {
    }
}
