/*
 * Checks the tutorial prompts, the analytics events and some scene effects. It covers the movement
 * arrows, the box, cage and master tutorials, the glow offset, cloud spawning, and the
 * nearest-face highlight on a ProBuilder plane. Prompts are judged by their `activeSelf`, and some
 * tests drive the components the prompts watch by setting those components' fields directly.
 */
using ProBuilder2.Common;
using UnityEngine;
using Xunit;

public class TutorialTests : Escena
{
    [Fact]
    public void Tuto_control_oculta_cada_flecha_y_luego_pide_pausa()
    {
        tuto_control t = Add<tuto_control>();
        t.camara = Obj().transform;
        t.up = Obj();
        t.down = Obj();
        t.left = Obj();
        t.rigth = Obj();
        t.pausa = Obj();
        t.mover = Obj();
        string[] ejes = { "Horizontal", "Horizontal", "Vertical", "Vertical" };
        float[] valores = { 1, -1, 1, -1 };
        // Each direction is held for two runs and then released, so every arrow is hidden by its
        // own input.
        for (int i = 0; i < 4; i++)
        {
            Assert.True(t.mover.activeSelf);
            Host.SetAxis(ejes[i], valores[i]);
            Run(2);
            Host.SetAxis(ejes[i], 0);
        }
        Assert.False(t.rigth.activeSelf || t.left.activeSelf || t.up.activeSelf || t.down.activeSelf || t.mover.activeSelf);
        // Once all four directions have been used, the move prompt gives way to the pause prompt,
        // which the P key dismisses.
        Assert.True(t.pausa.activeSelf);
        Host.Press("p");
        Run();
        Assert.False(t.pausa.activeSelf);
    }

    [Fact]
    public void Tuto_caja_acompana_a_la_caja()
    {
        recoger_caja c = Caja();
        tuto_caja t = Add<tuto_caja>();
        t.caja = c;
        t.tuto_1 = Obj();
        t.tuto_1.SetActive(false);
        t.tuto_2 = Obj();
        t.t_lanzar = Obj();
        t.t_lanzar.SetActive(false);
        t.t_pausa = Obj();
        Send(t, "OnTriggerEnter", Obj("Player"));
        Assert.True(t.tuto_1.activeSelf);
        Send(c, "OnTriggerEnter", Obj("Player"));
        Jump();
        Run();
        // With the box in hand, only the throw hint stays visible.
        Assert.True(t.t_lanzar.activeSelf && !t.tuto_2.activeSelf && !t.t_pausa.activeSelf);
        Jump();
        Send(c, "OnTriggerEnter", Obj("caja romper"));
        Run();
        // Breaking the thrown box hides the throw hint.
        Assert.False(t.t_lanzar.activeSelf);
    }

    [Fact]
    public void Tuto_jaula_pide_mas_gallinas_hasta_la_meta()
    {
        contar_gallinas c = Contador(2);
        tuto_jaula t = Add<tuto_jaula>();
        t.cont_gall = c;
        t.t_P = Obj();
        t.r_more_gallinas = Obj();
        Run();
        Assert.False(t.t_P.activeSelf || t.r_more_gallinas.activeSelf);
        Send(t, "OnTriggerEnter", Obj("Player"));
        Assert.True(t.t_P.activeSelf);
        Jump();
        // Jumping in the cage zone while below the goal swaps the P hint for the "more hens"
        // reminder.
        Assert.True(t.r_more_gallinas.activeSelf && !t.t_P.activeSelf);
        c.num_gallinas = 2;
        Run();
        // Reaching the goal of 2 hides both hints.
        Assert.False(t.t_P.activeSelf || t.r_more_gallinas.activeSelf);
    }

    [Fact]
    public void Tuto_master_encadena_los_avisos_y_se_apaga_en_la_meta()
    {
        tuto_master m = Add<tuto_master>();
        m.t_player = Quieto<tuto_control>();
        m.r_caja = Quieto<recoger_caja>();
        m.sct_gallina = Quieto<item_gallina>();
        m.cont_gall = Quieto<contar_gallinas>();
        m.cont_gall.num_cambio = 1;
        m.t_caja = Obj();
        m.t_pausa = Obj();
        m.t_gallina = Obj();
        m.t_jaula = Obj();
        m.t_pausa.SetActive(false);
        Run();
        Assert.False(m.t_caja.activeSelf || m.t_gallina.activeSelf || m.t_jaula.activeSelf);
        // The prompts advance in a chain. Enough movement shows the box prompt, a broken box shows
        // the hen prompt, and a carried hen shows the cage prompt. Counting `num_cambio` hens then
        // switches the whole tutorial off.
        m.t_player.contador = 5;
        Run();
        Assert.True(m.t_caja.activeSelf);
        m.r_caja.destruir = true;
        Run();
        Assert.True(m.t_gallina.activeSelf && m.t_pausa.activeSelf);
        m.sct_gallina.recoger = true;
        Run();
        Assert.True(m.t_jaula.activeSelf && !m.t_gallina.activeSelf && !m.t_pausa.activeSelf);
        m.cont_gall.num_gallinas = 1;
        Run();
        Assert.False(m.gameObject.activeSelf);
    }

    [Fact]
    public void Analiticas_envia_los_eventos_del_nivel()
    {
        analiticas_script a = Add<analiticas_script>();
        a.gallinas_recogidas = Quieto<contar_gallinas>();
        a.gallinas_recogidas.num_gallinas = 2;
        a.veces_muerto = Quieto<muerte>();
        a.veces_muerto.contador_de_muertes = 3;
        a.trampolin = Quieto<trampolinColl>();
        a.trampolin.contador = 4;
        // A single run is expected to send every event, with the counts set above written into the
        // text.
        string salida = Salida(() => Run());
        foreach (string evento in new[] { "gameStart", "levelStart Nivel 0", "levelFail Nivel 0", "gallina =2", "Player muerto=3", "trapolin roto=4" })
            Assert.Contains(evento, salida);
    }

    [Fact]
    public void Resplandor_avanza_el_desplazamiento()
    {
        resplandor_script r = Add<resplandor_script>();
        r._material = new Material();
        r.speed = 2;
        Run(30);
        // With speed 2, thirty runs are expected to move the glow offset to 1, within three
        // decimal places.
        Assert.Equal(1, r._material.GetFloat("_mov_resplandor"), 3);
    }

    [Fact]
    public void Crear_nubes_copia_una_nube_cada_periodo()
    {
        crear_nubes n = Add<crear_nubes>();
        n.nubes = new[] { Obj("Nube") };
        n.posiciones = new[] { Obj("Untagged", 7, 3).transform };
        n.cuantas_nubes = 1;
        Run(58);
        // No clone exists after 58 runs, and one appears at the single spawn position by run 61.
        Assert.Null(GameObject.Find("Nube(Clone)"));
        Run(3);
        Assert.Equal(n.posiciones[0].position, GameObject.Find("Nube(Clone)").transform.position);
    }

    [Fact]
    public void HighlightNearestFace_pinta_de_azul_la_cara_mas_cercana()
    {
        Obj("MainCamera").AddComponent<Camera>();
        HighlightNearestFace h = Add<HighlightNearestFace>();
        Run();
        pb_Object plano = GameObject.Find("Plane").GetComponent<pb_Object>();
        // The highlighter builds the plane on its first run, with 676 faces.
        Assert.Equal(676, plano.faces.Length);
        pb_Face antes = null;
        for (int paso = 0; paso < 3; paso++)
        {
            // Each 120 runs the highlighter is expected to move to a new place. The test
            // recomputes the nearest face in the plane's local space, and on a tie it keeps the
            // earlier face because the comparison is strict.
            Run(120);
            Vector3 local = plano.transform.InverseTransformPoint(h.transform.position);
            pb_Face cercana = plano.faces[0];
            foreach (pb_Face cara in plano.faces)
                if (Vector3.Distance(local, Centro(plano, cara)) < Vector3.Distance(local, Centro(plano, cercana))) cercana = cara;
            foreach (pb_Face cara in plano.faces)
                Assert.Equal(cara == cercana ? Color.blue : Color.white, plano.colors[cara.distinctIndices[0]]);
            // The nearest face must differ from the previous step's. On the first step it is
            // compared with null.
            Assert.NotSame(antes, cercana);
            antes = cercana;
        }
    }

    static Vector3 Centro(pb_Object plano, pb_Face cara)
    {
        Vector3 suma = Vector3.zero;
        foreach (int i in cara.distinctIndices) suma = suma + plano.vertices[i];
        // The sum is divided by 4, so this is the centre only for faces with four distinct
        // vertices.
        return suma / 4;
    }
}
