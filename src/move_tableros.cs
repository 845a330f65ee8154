/*
 * Chooses which of four menu boards is shown. Every frame it gives num_pos 1 to the board matching
 * num_tablero (1 capitulo, 2 nivel, 3 salir, 4 opciones) and 0 to the others; a value of 0 sends
 * all four to their base position.
 */
using UnityEngine;

public class move_tableros : MonoBehaviour
{
    public posicion_tablero tablero_capitulo;
    public posicion_tablero tablero_nivel;
    public posicion_tablero tablero_salir;
    public posicion_tablero tablero_opciones;
    public int num_tablero;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    
        // This runs every frame, so num_pos values set elsewhere on these boards are overwritten;
        // values outside 0 to 4 leave the boards untouched.
        switch(num_tablero)
        {
            case 0: //base        

                tablero_capitulo.num_pos = 0;
                tablero_nivel.num_pos = 0;
                tablero_salir.num_pos = 0;
                tablero_opciones.num_pos = 0;

                break;

            case 1: //capitulo
        
                tablero_capitulo.num_pos = 1;
                tablero_nivel.num_pos = 0;
                tablero_salir.num_pos = 0;
                tablero_opciones.num_pos = 0;

                break;

            case 2: //nivel
        
                tablero_capitulo.num_pos = 0;
                tablero_nivel.num_pos = 1;
                tablero_salir.num_pos = 0;
                tablero_opciones.num_pos = 0;

            break;

            case 3: //salir
        
                tablero_capitulo.num_pos = 0;
                tablero_nivel.num_pos = 0;
                tablero_salir.num_pos = 1;
                tablero_opciones.num_pos = 0;

            break;

            case 4: //opciones

                tablero_capitulo.num_pos = 0;
                tablero_nivel.num_pos = 0;
                tablero_salir.num_pos = 0;
                tablero_opciones.num_pos = 1;

            break;
        }       
    }

    /// <summary>
    /// Sets the index that the next Update applies; for example, 2 sends the nivel board toward its
    /// pos_final and returns the rest to base.
    /// </summary>
    public void cambio_de_tablero(int numero_tablero)
    {
        num_tablero = numero_tablero;
    }
}
