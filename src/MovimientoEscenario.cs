/*
 * Each frame eases the escenario transform toward the position and rotation of pos[pos_num].
 * pos_num is set through cambio_pos or written directly by Pos_escenario triggers.
 */
using UnityEngine;

public class MovimientoEscenario : MonoBehaviour
{
    public int tiempoMovimiento = 2;
    public Transform escenario;
    public Transform[] pos;
    public int pos_num;

    // Update is called once per frame
    void Update()
    {
        // Only indices 0 to 3 move anything, and pos must have an entry at the chosen index; any
        // other value leaves the scenery where it is.
        switch (pos_num)
        {
            case 0:
                // With tiempoMovimiento 2 at 60 fps, t is about 0.033, so each frame covers 3.3%
                // of the remaining gap; cases 0 and 1 turn at a fixed rate of 2, while cases 2 and
                // 3 use tiempoMovimiento.
                escenario.transform.position = Vector3.Lerp(escenario.transform.position, pos[0].position, tiempoMovimiento * Time.deltaTime);
                escenario.transform.rotation = Quaternion.Lerp(escenario.transform.rotation, pos[0].rotation, 2 * Time.deltaTime);
                break;

            case 1:
                escenario.transform.position = Vector3.Lerp(escenario.transform.position, pos[1].position, tiempoMovimiento * Time.deltaTime);
                escenario.transform.rotation = Quaternion.Lerp(escenario.transform.rotation, pos[1].rotation, 2 * Time.deltaTime);
                break;

            case 2:
                escenario.transform.position = Vector3.Lerp(escenario.transform.position, pos[2].position, tiempoMovimiento * Time.deltaTime);
                escenario.transform.rotation = Quaternion.Lerp(escenario.transform.rotation, pos[2].rotation, tiempoMovimiento * Time.deltaTime);
                break;

            case 3:
                escenario.transform.position = Vector3.Lerp(escenario.transform.position, pos[3].position, tiempoMovimiento * Time.deltaTime);
                escenario.transform.rotation = Quaternion.Lerp(escenario.transform.rotation, pos[3].rotation, tiempoMovimiento * Time.deltaTime);
                break;
        }
    }

    public void cambio_pos(int x)
    {
        pos_num = x;
    }
}
