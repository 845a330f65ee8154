/*
 * After playVideo raises the flag, every later frame activates the video object; desaparecer
 * deactivates desactivar once.
 */
using UnityEngine;

public class play_video : MonoBehaviour
{
    public GameObject video;

    public bool play;

    public GameObject desactivar;

    void Start()
    {
    }

    void Update()
    {
        if (play)
        {
            video.SetActive(true);
        }

    }


    public void playVideo()
    {
        play = true;
    }

    public void desaparecer()
    {
        desactivar.SetActive(false);
    }
}
