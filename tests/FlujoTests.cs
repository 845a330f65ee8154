/*
 * Covers the scene-flow and camera scripts: moving stage and platforms, camera zones, fades and
 * scene loads, the music controller that outlives a scene change, retry and death. Each test fills
 * a script's fields by hand, sets it off with a message or a method call, then runs frames and
 * checks positions, active flags and the active scene. Frame counts are chosen against the 1/60 s
 * step, so many pairs of counts fall just before and just after a delay.
 */
using UnityEngine;
using Xunit;

public class FlujoTests : Escena
{
    [Fact]
    public void Escenario_va_a_la_posicion_de_la_zona()
    {
        MovimientoEscenario m = Add<MovimientoEscenario>();
        m.escenario = Obj().transform;
        m.pos = new[] { Obj().transform, Obj("Untagged", 4).transform };
        m.pos[1].rotation = Quaternion.Euler(0, 90, 0);
        Pos_escenario z = Add<Pos_escenario>();
        z.escenario = m;
        z.numero = 1;
        // One OnTriggerStay from the Player in zone 1 is enough; the 400 frames that follow (about
        // 6.7 s) let the stage reach pos[1] and turn to 90 degrees.
        Send(z, "OnTriggerStay", Obj("Player"));
        Run(400);
        Cerca(m.pos[1].position, m.escenario.position);
        Assert.Equal(90, m.escenario.eulerAngles.y, 1);
        m.cambio_pos(0);
        Run(400);
        Cerca(m.pos[0].position, m.escenario.position);
    }

    [Fact]
    public void Plataforma_va_y_vuelve()
    {
        Movimiento_Plataformas m = Add<Movimiento_Plataformas>();
        m.plataforma = Obj();
        m.inicial = Obj().transform;
        m.final = Obj("Untagged", 3).transform;
        // At speed 6 the 3 units take 0.5 s, 30 frames; after 31 the test expects the platform
        // exactly on final.
        m.speed = 6;
        m.tag_ = "Player";
        m.ingreso = true;
        Run(31);
        Assert.Equal(m.final.position, m.plataforma.transform.position);
        // With retorna false the player leaving keeps ingreso true; once retorna is set, the same
        // exit starts the way back.
        Send(m, "OnTriggerExit", Obj("Player"));
        Assert.True(m.ingreso);
        m.retorna = true;
        Send(m, "OnTriggerExit", Obj("Player"));
        Run(31);
        Assert.Equal(m.inicial.position, m.plataforma.transform.position);
    }

    [Fact]
    public void Pos_cam_lleva_la_camara_y_devuelve_cinemachine()
    {
        pos_cam a = Add<pos_cam>();
        a.mov_A = true;
        a.camara = Obj().transform;
        a.posicion = Obj("Untagged", 3, 4).transform;
        a.velocidad_mov = 5;
        a.cam_cinemachine = Obj();
        // The target at (3, 4) is 5 units from the camera; after 200 frames the camera is expected
        // there and the cinemachine object off.
        Send(a, "OnTriggerEnter", Obj("Player"));
        Run(200);
        Assert.False(a.cam_cinemachine.activeSelf);
        Cerca(a.posicion.position, a.camara.position);
        Send(a, "OnTriggerExit", Obj("Player"));
        // A second zone with mov_B shares the same cinemachine object and is expected to switch it
        // back on after one frame.
        pos_cam b = Add<pos_cam>();
        b.mov_B = true;
        b.cam_cinemachine = a.cam_cinemachine;
        Send(b, "OnTriggerEnter", Obj("Player"));
        Run();
        Assert.True(a.cam_cinemachine.activeSelf);
    }

    [Fact]
    public void Mensaje_tuto_mira_como_la_camara()
    {
        mensaje_tuto m = Add<mensaje_tuto>();
        m.camara_pos = Obj().transform;
        m.camara_pos.rotation = Quaternion.Euler(0, 90, 0);
        Run(120);
        Assert.Equal(90, m.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void Fade_entra_y_al_cambiar_carga_la_escena()
    {
        fade f = Fundido();
        // 70 frames is just over a second; by then the fade-in is expected done, with the image
        // disabled and clear.
        Run(70);
        Assert.False(f.sceneStarting || f.textura.enabled);
        Assert.Equal(Color.clear, f.textura.color);
        // After cambio_activado, 60 frames still show Nivel with the image on; by 120 the new
        // scene has loaded.
        f.cambio_activado("Muerte");
        Run(60);
        Assert.True(f.textura.enabled);
        Assert.Equal("Nivel", Escena_activa());
        Run(60);
        Assert.Equal("Muerte", Escena_activa());
    }

    [Fact]
    public void Cambio_Escena_carga_en_el_siguiente_frame()
    {
        Cambio_Escena c = Add<Cambio_Escena>();
        // The load is not immediate: Nivel stays active until the next frame.
        c.cambiar_Escena("Muerte");
        Assert.Equal("Nivel", Escena_activa());
        Run();
        Assert.Equal("Muerte", Escena_activa());
    }

    [Fact]
    public void Tiempo_cambio_escena_pasa_al_tutorial_tras_el_video()
    {
        Host.Reset("Video", "1 tuto");
        tiempo_cambio_escena t = Add<tiempo_cambio_escena>();
        t.fade_script = Fundido();
        t.tiempo_video = 2;
        // With tiempo_video 2, no scene name is set at frame 180 (3 s), but by frame 200 it is "1
        // tuto"; 120 more frames finish the load.
        Run(70);
        Assert.False(t.fade_script.sceneStarting);
        Run(110);
        Assert.Null(t.fade_script.nombre_escena);
        Run(20);
        Assert.Equal("1 tuto", t.fade_script.nombre_escena);
        Run(120);
        Assert.Equal("1 tuto", Escena_activa());
    }

    static GameController Musica()
    {
        GameController g = new GameObject("Game Controller").AddComponent<GameController>();
        g.musica = g.gameObject.AddComponent<AudioSource>();
        return g;
    }

    [Fact]
    public void GameController_sobrevive_y_lleva_la_musica()
    {
        // GamCont is static and outlives Host.Reset, so it is cleared by hand before a new
        // controller is made.
        GameController.GamCont = null;
        Host.Reset("Menu", "Video", "Nivel");
        GameController g = Musica();
        // The music is expected off at frame 170 and playing by frame 185, between about 2.83 and
        // 3.08 s.
        Run(170);
        Assert.False(g.musica.isPlaying);
        Run(15);
        Assert.True(g.musica.isPlaying);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Video");
        Run(3);
        // Loading Video is expected to keep the controller, stop its music and record Menu as the
        // previous scene; loading Nivel restarts the music and records Video.
        Assert.False(g == null || g.musica.isPlaying);
        Assert.Equal("Menu", g.nombre_ant_escene);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Nivel");
        Run(2);
        Assert.True(g.musica.isPlaying);
        Assert.Equal("Video", g.nombre_ant_escene);
    }

    [Fact]
    public void GameController_la_segunda_copia_se_destruye()
    {
        GameController.GamCont = null;
        GameController g = Musica();
        Run(200);
        // A second controller made after the first has settled is expected gone within one frame,
        // leaving the first in GamCont and still playing.
        GameController copia = Musica();
        Run();
        Assert.True(copia == null);
        Assert.Same(g, GameController.GamCont);
        Assert.True(g.musica.isPlaying);
    }

    [Fact]
    public void Reintentar_vuelve_a_la_escena_anterior()
    {
        GameController.GamCont = null;
        // The controller must exist before Muerte loads so it records Nivel as the previous scene,
        // which cargar_esc_ante then returns to.
        Musica();
        Run();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Muerte");
        Run();
        reintentar_escena r = Add<reintentar_escena>();
        r.cargar_fade = Fundido();
        Run(70);
        r.cargar_esc_ante();
        Run(130);
        Assert.Equal("Nivel", Escena_activa());
    }

    [Fact]
    public void Muerte_devuelve_al_jugador_y_tras_morir_carga_Muerte()
    {
        player_Controller p = Jugador();
        muerte m = Add<muerte>();
        m.player = p.transform;
        m.scry = p;
        m.inicio = Obj("Untagged", 1).transform;
        m.fade_out = Fundido();
        p.transform.position = new Vector3(9, 9, 9);
        p.rg.velocity = Vector3.up;
        p.speed = 0;
        // The player starts at (9, 9, 9) moving up with speed 0; entering is expected to put it on
        // inicio, zero its velocity, restore speed 300 and count one death.
        Send(m, "OnTriggerEnter", p.gameObject);
        Run();
        Assert.Equal(m.inicio.position, p.transform.position);
        Assert.True(p.rg.velocity == Vector3.zero && p.speed == 300 && m.contador_de_muertes == 1);
        p.morir = true;
        // After morir is set the fade has no scene name at frame 235 but has Muerte by 245; 120
        // more frames finish the load.
        Run(235);
        Assert.Null(m.fade_out.nombre_escena);
        Run(10);
        Assert.Equal("Muerte", m.fade_out.nombre_escena);
        Run(120);
        Assert.Equal("Muerte", Escena_activa());
    }

    [Fact]
    public void Play_video_muestra_el_video_y_oculta()
    {
        play_video v = Add<play_video>();
        v.video = Obj();
        v.video.SetActive(false);
        v.desactivar = Obj();
        v.playVideo();
        Run();
        Assert.True(v.video.activeSelf);
        // desaparecer hides desactivar at once, with no frame run.
        v.desaparecer();
        Assert.False(v.desactivar.activeSelf);
    }
}
