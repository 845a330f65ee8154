/*
 * Mirrors the page of a Tuto_pos. For pages 1 to 4 it shows one of four animation objects, and for
 * page 0 it hides all of them. On those pages it also moves itself to the camera's position each
 * frame.
 */
using UnityEngine;

public class anim_tutos : MonoBehaviour
{
    public Tuto_pos pos;
    public pausa en_pausa;
    public Transform camara;

    int num_pos;
    bool activar_anim;

        [Header("animaciones")]
        public GameObject obj_0; public GameObject obj_1; public GameObject obj_2;public GameObject obj_3;
    // Update is called once per frame
    void Update()
    {
        // pos.pos is read fresh every frame. For pages 5 and up no case matches: this object stops
        // following the camera and obj_3 stays visible as page 4 left it.
        switch(pos.pos)
        {
            case 0:
                transform.position = camara.position;
                obj_0.SetActive(false); obj_1.SetActive(false); obj_2.SetActive(false); obj_3.SetActive(false);
            break;
            case 1:
                transform.position = camara.position;
                obj_0.SetActive(true); obj_1.SetActive(false); obj_2.SetActive(false); obj_3.SetActive(false);
            break;
            case 2:
                transform.position = camara.position;
                obj_0.SetActive(false); obj_1.SetActive(true); obj_2.SetActive(false); obj_3.SetActive(false);
            break;
            case 3:
                transform.position = camara.position;
                obj_0.SetActive(false); obj_1.SetActive(false); obj_2.SetActive(true); obj_3.SetActive(false);
            break;
            case 4:
                transform.position = camara.position;
                obj_0.SetActive(false); obj_1.SetActive(false); obj_2.SetActive(false); obj_3.SetActive(true);
            break;
        }
    }
}
