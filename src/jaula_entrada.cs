/*
 * Pulls a carried chicken into the cage. The trigger records a chicken only while it is held (its
 * recoger is true), and a Jump press then starts easing it toward jaula_pos every frame.
 */
using UnityEngine;

public class jaula_entrada : MonoBehaviour
{
    public Transform jaula_pos;
    public Transform pos_gallina;
    public bool mover_gallina;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        #region
        if (Input.GetButtonDown("Jump") && pos_gallina != null)
        {
            mover_gallina = true;
        }
        #endregion
        if (mover_gallina)
        {
            // A factor of 10*deltaTime closes about a sixth of the gap per frame at 60 fps.
            // Unity's Vector3 == compares within a tiny tolerance, so the end check below can
            // pass.
            pos_gallina.position = Vector3.Lerp(pos_gallina.position,jaula_pos.position,10*Time.deltaTime);
            if(pos_gallina.position == jaula_pos.position)
            {
                pos_gallina = null;
                mover_gallina = false;
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("gallina"))
        {
            if(other.gameObject.GetComponent<item_gallina>().recoger) pos_gallina = other.gameObject.transform;
        }
    }
}
