/*
 * Runs an eight-page tutorial slideshow driven by pos. Each frame, Update enables the image at pos
 * and disables the other seven. cambio_Tuto only sets a flag, which the next Update turns into a
 * single increment. When pos passes the last page, it and cerrar.num_pos are written back to 0.
 */
using UnityEngine;

public class Tuto_pos2 : MonoBehaviour
{
    /// <summary>
    /// Must contain at least 8 entries, indices 0 to 7, or the switch throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] img_;
    public posicion_tablero cerrar;
    /// <summary>
    /// Public starting page. Values below 0 or above 8 match no case, so no image changes.
    /// </summary>
    public int pos; 

    /// <summary>
    /// Deferred step: however many times cambio_Tuto runs in a frame, pos grows by one.
    /// </summary>
    private bool sumar;
    private void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Incrementing before the switch shows the new page immediately. Example: pos 7 plus one
        // call gives 8, the reset case.
        if(sumar){ pos++; sumar=false; }
        switch(pos)
        {
            case 0:
                img_[0].SetActive(true);
                img_[1].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false);img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 1:
                img_[1].SetActive(true);
                img_[0].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false);img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 2:
                img_[2].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false); img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 3:
                img_[3].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[2].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false);img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 4:
                img_[4].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[5].SetActive(false);img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 5:
                img_[5].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false);img_[6].SetActive(false);img_[7].SetActive(false);
            break;
            case 6:
                img_[6].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false); img_[7].SetActive(false);
            break;
            case 7:
                img_[7].SetActive(true);
                img_[0].SetActive(false); img_[1].SetActive(false); img_[2].SetActive(false); img_[3].SetActive(false); img_[4].SetActive(false); img_[5].SetActive(false); img_[6].SetActive(false);
            break;
            // Wrap case: img_[7] remains shown for this frame, and the next Update shows img_[0].
            case 8:
                pos=0;
                cerrar.num_pos=0;
            break;
        }
    }
    /// <summary>
    /// Button hook; the effect is delayed to the next Update.
    /// </summary>
    public void cambio_Tuto()
    {
        sumar=true;
    }
}
