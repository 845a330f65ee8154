/*
 * Tests the menu and pause scripts: the sliding boards of posicion_tablero and the move_tableros
 * that picks among four of them, the pause screen, the volume setting, the five tutorial page
 * scripts and anim_tutos. Boards are built by Tablero() and checked by position after a number of
 * frames. Paginas walks one tutorial script through all its pages and checks that exactly one
 * image shows at a time.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Escena
{
    static posicion_tablero Tablero()
    {
        posicion_tablero t = Add<posicion_tablero>();
        t.cam_cinemachine = Obj();
        t.tablero = Obj().transform;
        t.pos_inicio = Obj("Untagged", 1).transform;
        t.pos_final = Obj("Untagged", 5).transform;
        t.velocidad = 10;
        return t;
    }

    [Fact]
    public void Tableros_esperan_aparecen_y_se_eligen()
    {
        posicion_tablero t = Tablero();
        // Before showing, the board is expected parked at y 24000; after 605 frames, just over 10
        // s, it is on pos_inicio.
        Run();
        Assert.Equal(24000, t.tablero.position.y);
        Run(605);
        Assert.Equal(t.pos_inicio.position, t.tablero.position);
        // cambio_num(1) sends it toward pos_final at x 5 and turns the cinemachine object off.
        t.cambio_num(1);
        Run(100);
        Cerca(t.pos_final.position, t.tablero.position);
        Assert.False(t.cam_cinemachine.activeSelf);

        move_tableros m = Add<move_tableros>();
        posicion_tablero[] cuatro = { Tablero(), Tablero(), Tablero(), Tablero() };
        m.tablero_capitulo = cuatro[0];
        m.tablero_nivel = cuatro[1];
        m.tablero_salir = cuatro[2];
        m.tablero_opciones = cuatro[3];
        m.cambio_de_tablero(2);
        // After option 2 and then 0 sent to every board, only tablero_nivel is expected at
        // position 1.
        foreach (posicion_tablero b in cuatro) b.cambio_num(0);
        Run(100);
        Assert.Equal(new[] { 0, 1, 0, 0 }, System.Array.ConvertAll(cuatro, b => b.num_pos));
        Cerca(cuatro[0].pos_inicio.position, cuatro[0].tablero.position);
        Cerca(cuatro[1].pos_final.position, cuatro[1].tablero.position);
    }

    [Fact]
    public void Pausa_abre_congela_sigue_la_camara_y_cierra()
    {
        player_Controller p = Jugador();
        pausa pa = Add<pausa>();
        pa.ui_pause = Obj();
        pa.tableros = Obj();
        pa.camara = Obj("Untagged", 3).transform;
        pa.cam_cinemachine = Obj();
        pa.player_ = p;
        Run();
        Assert.False(pa.ui_pause.activeSelf || pa.tableros.activeSelf);
        // Pressing p is expected to show both pause objects, turn cinemachine off, set vivo false
        // and move the boards to the camera position.
        Host.Press("p");
        Run();
        Assert.True(pa.ui_pause.activeSelf && pa.tableros.activeSelf && !pa.cam_cinemachine.activeSelf);
        Assert.False(p.vivo);
        Assert.Equal(pa.camara.position, pa.tableros.transform.position);
        // cerrar_pausa closes without a frame, and a second press opens the pause again.
        pa.cerrar_pausa();
        Assert.False(pa.ui_pause.activeSelf || pa.tableros.activeSelf || pa.activado);
        Assert.True(pa.cam_cinemachine.activeSelf && p.vivo);
        Host.Press("p");
        Run();
        Assert.True(pa.ui_pause.activeSelf && !p.vivo);
    }

    [Fact]
    public void Musica_ui_fija_el_volumen()
    {
        musica_ui m = Add<musica_ui>();
        m.master = new UnityEngine.Audio.AudioMixer();
        m.SetVolumen(-20);
        float volumen;
        Assert.True(m.master.GetFloat("Volumen_Master", out volumen));
        Assert.Equal(-20, volumen);
    }

    static void Paginas<T>(int n) where T : MonoBehaviour, new()
    {
        // The five tutorial classes share the field and method names used here but no shown common
        // type, so dynamic reaches them.
        dynamic t = Add<T>();
        GameObject[] img = new GameObject[n];
        for (int i = 0; i < n; i++) img[i] = Obj();
        t.img_ = img;
        // A disabled board with num_pos 1 is the close target; after the last page it is expected
        // back at 0.
        posicion_tablero tablero = Quieto<posicion_tablero>();
        tablero.num_pos = 1;
        t.cerrar = tablero;
        for (int pagina = 0; pagina < n; pagina++)
        {
            Run();
            for (int i = 0; i < n; i++) Assert.Equal(i == pagina, img[i].activeSelf);
            t.cambio_Tuto();
        }
        // Past the last page, two frames bring back the first image and hide the last.
        Run(2);
        Assert.True(img[0].activeSelf && !img[n - 1].activeSelf);
        Assert.Equal(0, tablero.num_pos);
    }

    [Fact]
    public void Las_cinco_paginas_de_tutorial_avanzan_y_vuelven_a_la_base()
    {
        // Page counts per class: 13, 7, 8, 11 and 12.
        Paginas<Tuto_pos>(13);
        Paginas<Tuto_pos1>(7);
        Paginas<Tuto_pos2>(8);
        Paginas<Tuto_pos3>(11);
        Paginas<Tuto_pos4>(12);
    }

    [Fact]
    public void Anim_tutos_muestra_la_animacion_de_la_pagina()
    {
        Tuto_pos t = Quieto<Tuto_pos>();
        // With page 2 the test expects only obj_1 shown and the object moved to the camera
        // position.
        t.pos = 2;
        anim_tutos a = Add<anim_tutos>();
        a.pos = t;
        a.camara = Obj("Untagged", 4).transform;
        a.obj_0 = Obj();
        a.obj_1 = Obj();
        a.obj_2 = Obj();
        a.obj_3 = Obj();
        Run();
        Assert.Equal(a.camara.position, a.transform.position);
        Assert.True(a.obj_1.activeSelf && !a.obj_0.activeSelf && !a.obj_2.activeSelf && !a.obj_3.activeSelf);
    }
}
