/*
 * Movement tutorial. Each of the four directions hides its own arrow and adds one to contador the
 * first time it is pressed. At four, the move prompt is swapped for the pause prompt. Pressing P
 * afterwards hides the pause prompt. This object also turns smoothly toward the camera's rotation.
 */
using UnityEngine;

public class tuto_control : MonoBehaviour
{
    public Transform camara;
    public GameObject up;
    public GameObject down;
    public GameObject left;
    public GameObject rigth;

    public GameObject pausa;
    public GameObject mover;

    public int contador;

    private bool sumar_u=false;
    private bool sumar_d=false;
    private bool sumar_l=false;
    private bool sumar_r=false; 
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The blend factor 10*deltaTime covers about 0.17 of the remaining angle per frame at 60
        // fps.
        transform.rotation = Quaternion.Lerp(transform.rotation, camara.rotation, 10*Time.deltaTime);

        // Each flag allows its direction to count only once, so contador reaches 4 only after all
        // four directions are used.
        if(Input.GetAxis("Horizontal") >0 && !sumar_r)
        {
            rigth.SetActive(false);
            contador++;
            sumar_r=true;
        }
        if(Input.GetAxis("Horizontal") < 0 && !sumar_l)
        {
            left.SetActive(false);
            contador++;
            sumar_l = true;
        }
        if(Input.GetAxis("Vertical") >0 && !sumar_u)
        {
            up.SetActive(false);
            contador++;
            sumar_u = true;
        }
        if(Input.GetAxis("Vertical") < 0 && !sumar_d)
        {
            down.SetActive(false);
            contador++;
            sumar_d=true;
        }
        if(Input.GetKeyDown("p") && contador > 4)
        {
            pausa.SetActive(false);
        }

        // Bumping to 5 makes this run once. The P check above needs contador > 4, so it can only
        // hide pausa from a later frame.
        if(contador == 4)
        {
            mover.SetActive(false);
            pausa.SetActive(true);
            contador++;
        }
        if(contador < 4)
        {
            mover.SetActive(true);
            pausa.SetActive(false);
        }
    }
}
