/*
 * Acts as a camera trigger zone. While a Player is inside, a mov_A zone disables the Cinemachine
 * object and eases the camera toward posicion, and a mov_B zone re-enables Cinemachine.
 */
using UnityEngine;

public class pos_cam : MonoBehaviour
{
    public Transform camara;
    public Transform posicion;
    public float velocidad_mov;
    public bool mover_camara;

    public bool mov_A;
    public bool mov_B;

    public GameObject cam_cinemachine;
    // Update is called once per frame
    void Update()
    {
        if(mov_A && mover_camara)
        {
            cam_cinemachine.SetActive(false);
            camara.transform.position = Vector3.Lerp(camara.transform.position, posicion.position, velocidad_mov * Time.deltaTime);
            camara.transform.rotation = Quaternion.Lerp(camara.transform.rotation, posicion.rotation, velocidad_mov * Time.deltaTime);
        }

        if(mov_B && mover_camara)
        {
            cam_cinemachine.SetActive(true);
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            mover_camara = true;
        }
    }

    /// <summary>
    /// Leaving only clears the flag; the camera keeps whatever pose the easing reached, and
    /// Cinemachine stays as it was.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            mover_camara = false;
        }
    }
}
