/*
 * Counts time while the fade's sceneStarting is false. After tiempo_video seconds it asks the fade
 * to change to the "1 tuto" scene, and it repeats that call on every later frame.
 */
using UnityEngine;

public class tiempo_cambio_escena : MonoBehaviour
{
    public fade fade_script;
    public float tiempo_video;
    public float time;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!fade_script.sceneStarting)
        {
            time += Time.deltaTime;
            if (time >= tiempo_video)
            {
                fade_script.cambio_activado("1 tuto");
            }
        }
    }
}
