/*
 * Turns a tutorial prompt toward the camera's rotation, closing part of the angular gap each frame
 * instead of snapping to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class mensaje_tuto : MonoBehaviour
{
    public Transform camara_pos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.rotation = Quaternion.Lerp(transform.rotation,camara_pos.rotation,10*Time.deltaTime);
    }
}
