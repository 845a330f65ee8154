/*
 * The engine's part for a small level, and no more: it builds the objects from the real scripts,
 * wires their fields as a scene would, runs frames at 1/60 s, moves the bodies by their velocity,
 * sends the trigger messages when they meet, and prints what the game did.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Ejemplo
{
    const float paso = 1 / 60f;

    public static void Main()
    {
        Host.Reset("Nivel 1", "Nivel 2");

        GameObject camara = new GameObject("Main Camera");

        GameObject cortina = new GameObject("Cortina");
        Image imagen = cortina.AddComponent<Image>();
        imagen.color = Color.black;
        fade fundido = cortina.AddComponent<fade>();
        fundido.textura = imagen;

        GameObject jugador = new GameObject("Player");
        jugador.tag = "Player";
        Collider coll_jugador = jugador.AddComponent<CapsuleCollider>();
        player_Controller control = jugador.AddComponent<player_Controller>();
        control.cam = camara.transform;
        control.rg = jugador.AddComponent<Rigidbody>();
        control.anim = jugador.AddComponent<Animator>();

        GameObject jaula = new GameObject("Jaula");
        jaula.tag = "Jaula";
        jaula.transform.position = new Vector3(6, 0, 0);
        Collider coll_jaula = jaula.AddComponent<BoxCollider>();
        coll_jaula.isTrigger = true;

        GameObject contador = new GameObject("Contador");
        contar_gallinas contar = contador.AddComponent<contar_gallinas>();
        contar.cortina = fundido;
        contar.num_cambio = 1;
        contar.next_scene = "Nivel 2";
        contar.tablero = new GameObject("Tablero").transform;
        contar.pos_inicio = new GameObject("Tablero inicio").transform;
        contar.pos_final = new GameObject("Tablero final").transform;
        contar.pos_final.position = new Vector3(0, 5, 0);
        contar.botones = new GameObject("Botones");
        contar.num_ui = new GameObject("Numero").AddComponent<Text>();
        contar.tab_1 = new GameObject("Tablero 1");
        contar.cam_cinemachine = new GameObject("Cinemachine");

        GameObject gallina = new GameObject("Gallina");
        gallina.tag = "gallina";
        gallina.transform.position = new Vector3(3, 0, 0);
        Collider coll_gallina = gallina.AddComponent<BoxCollider>();
        coll_gallina.isTrigger = true;
        gallina.AddComponent<Rigidbody>().useGravity = false;
        item_gallina item = gallina.AddComponent<item_gallina>();
        item.contador = contar;
        item.audio = gallina.AddComponent<AudioSource>();
        item.player = jugador.transform;
        item.player_ = control;

        Frames(2);
        Console.WriteLine("The level starts: " + contar.num_ui.text + " chicken to bring to the cage.");

        // Right is pressed: the player runs along X, and the engine moves the body and sends the
        // trigger messages when it meets the chicken and the cage.
        Host.SetAxis("Horizontal", 1);
        bool recogida = false, enJaula = false;
        while (!enJaula)
        {
            Frames(1);
            jugador.transform.position = jugador.transform.position + control.rg.velocity * paso;
            if (!recogida && Vector3.Distance(jugador.transform.position, gallina.transform.position) < 0.5f)
            {
                gallina.SendMessage("OnTriggerEnter", coll_jugador);
                jugador.SendMessage("OnTriggerEnter", coll_gallina);
                recogida = true;
                Console.WriteLine("The player picks up the chicken (its sound plays: " + item.audio.isPlaying + ").");
            }
            if (Vector3.Distance(gallina.transform.position, jaula.transform.position) < 0.5f)
            {
                gallina.SendMessage("OnTriggerEnter", coll_jaula);
                enJaula = true;
            }
        }
        Host.SetAxis("Horizontal", 0);
        Host.Release("Horizontal");
        Frames(1);

        Console.WriteLine("In the cage, Jump is pressed.");
        Host.Press("Jump");
        Frames(30);
        Console.WriteLine("Chickens counted: " + contar.num_gallinas + "; the Text shows " + contar.num_ui.text + " remaining; the board is shown: " + contar.botones.activeSelf + ".");

        // The board's button calls cambiar_escenario: the curtain fades out and the next scene loads.
        contar.cambiar_escenario();
        for (int i = 0; i < 600 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Nivel 1"; i++) Frames(1);
        Console.WriteLine("The fade loaded the scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    static void Frames(int cuantos)
    {
        for (int i = 0; i < cuantos; i++) Host.Frame(paso);
    }
}
