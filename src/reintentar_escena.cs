/*
 * Retry control. cargar_esc_ante sets a flag. Each Update looks up the "Game Controller" object
 * and its GameController until they are found. While the flag is set, it asks cargar_fade to
 * switch to that controller's nombre_ant_escene.
 */
using UnityEngine;

public class reintentar_escena : MonoBehaviour
{
    public GameObject bus_GC;
    public GameController game_controller;
    public bool cargar_esc;
    public fade cargar_fade;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Awake()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (bus_GC == null) bus_GC = GameObject.Find("Game Controller");
        if (game_controller == null) game_controller = bus_GC.GetComponent<GameController>();
        if (cargar_esc) cargar_fade.cambio_activado(game_controller.nombre_ant_escene);
    }
    public void cargar_esc_ante()
    {
        cargar_esc = true;
    }
}
