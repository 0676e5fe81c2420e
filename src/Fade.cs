/*
 * Fades a SpriteRenderer's alpha over duration seconds: FadeIn or FadeOut records the mode and
 * start time, and each Update recomputes alpha from elapsed time while keeping RGB white.
 */
using UnityEngine;

public class Fade : MonoBehaviour
{
    public float duration = 5f;
    private float max = 1f;
    private float min = 0f;
    private FadeMode fademode;
    private float startTime;
    private bool fade = false;
    private SpriteRenderer sprite;

    private void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }
    private void Update()
    {
        if (fade)
        {
            // Progress is normalized by duration, so 2.5 s elapsed with duration 5 gives t = 0.5.
            // SmoothStep clamps t past 1, so alpha then stays at its end value.
            float t = (Time.time - startTime) / duration;
            if (fademode == FadeMode.OUT)
            {
                sprite.color = new Color(1f, 1f, 1f, Mathf.SmoothStep(min, max, t));
            }
            else
            {
                sprite.color = new Color(1f, 1f, 1f, Mathf.SmoothStep(max, min, t));
            }
        }
    }

    public  void FadeIn()
    {   
        Debug.Log("FadeIn");
        fademode = FadeMode.IN;
        startTime = Time.time;
        fade = true;
    }

    public void FadeOut()
    {
        Debug.Log("fadeOut");
       
        fademode = FadeMode.OUT;
        startTime = Time.time;
        fade = true;
    }
}
