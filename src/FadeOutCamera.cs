/*
 * Draws a full-screen texture that fades from opaque to clear over fadeTime seconds, then disables
 * the component, which stops both Update and OnGUI.
 */
using UnityEngine;
[System.Serializable()]
public class FadeOutCamera : MonoBehaviour
{
    public float fadeTime = 5;
    public Texture fadeTexture;
    bool fadeOut = false;
    float tempTime = 0.0f;
    float time = 0.0f;
    void Start()
    {
        fadeOut = true;
    }
    void Update()
    {
        if (fadeOut)
        {
            if (time < fadeTime)
            {
                time += Time.deltaTime;
            }
            // InverseLerp turns elapsed time into 0 to 1; with fadeTime 5, 2.5 seconds gives 0.5,
            // so alpha 0.5.
            tempTime = Mathf.InverseLerp(0, fadeTime, time);
        }
        if (tempTime >= 1)
        {
            this.enabled = false;
        }
    }
    void OnGUI()
    {
        if (fadeOut)
        {
            Color color = GUI.color;
            color.a = 1 - tempTime;
            GUI.color = color;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
        }
    }
}
