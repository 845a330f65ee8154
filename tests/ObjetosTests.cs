/*
 * Checks the behaviour of the level's objects (trampolines, hens, the cage, the hen counter and
 * the boxes) by building each component in a bare scene from the `Escena` helpers. The tests set
 * public fields directly, fire Unity messages by name with `Send`, advance time with `Run`, and
 * use `Jump` for the jump input. They then assert on fields, materials, physics flags and
 * positions.
 */
using UnityEngine;
using Xunit;

public class ObjetosTests : Escena
{
    [Fact]
    public void El_nivel_del_ejemplo_cuenta_la_gallina()
    {
        // The captured output of the example program must report one counted hen with a remaining
        // count of zero, and the load of the next scene.
        string salida = Salida(Ejemplo.Main);
        Assert.Contains("Chickens counted: 1; the Text shows 0 remaining", salida);
        Assert.Contains("The fade loaded the scene: Nivel 2", salida);
    }

    [Fact]
    public void TrampolinColl_rebota_cambia_de_color_se_rompe_y_se_repone()
    {
        trampolinColl t = Add<trampolinColl>("Tranpolin");
        t.jugador = Add<Rigidbody>("Player");
        t.jumpPower = 10;
        t.colorInicial = new Material();
        t.rg = t.gameObject.AddComponent<Rigidbody>();
        t.rg.isKinematic = true;
        t.anim = t.gameObject.AddComponent<Animator>();
        Run();
        // These are the expected colours after the first, second and third bounce.
        Color[] colores = { Color.yellow, Color.blue, Color.red };
        for (int i = 0; i < 3; i++)
        {
            Send(t, "OnCollisionEnter", t.jugador.gameObject);
            Run();
            // Nothing resets the player's velocity between bounces, so each bounce adds
            // `jumpPower` on top: 10, then 20, then 30.
            Assert.Equal(10 * (i + 1), t.jugador.velocity.y);
            Assert.Equal(colores[i], t.colorInicial.color);
        }
        // The fourth hit breaks the trampoline, which shows as its body no longer being kinematic.
        Send(t, "OnCollisionEnter", t.jugador.gameObject);
        Run();
        Assert.False(t.rg.isKinematic);
        // After enough time the broken trampoline is expected to recover: its hit counter returns
        // to 0 and its colour becomes green.
        Run(300);
        Assert.Equal(0, t.contador);
        Assert.Equal(Color.green, t.colorInicial.color);
    }

    [Fact]
    public void TrampolinTri_da_un_impulso_por_entrada()
    {
        trampolinTri t = Add<trampolinTri>();
        t.jugador = Add<Rigidbody>("Player");
        t.jumpPower = 12;
        Send(t, "OnTriggerEnter", t.jugador.gameObject);
        Run(3);
        Assert.Equal(12, t.jugador.velocity.y);
    }

    [Fact]
    public void Tuto_trampo_oculta_el_aviso()
    {
        tuto_trampo t = Add<tuto_trampo>();
        t.tuto_trampolin = Obj();
        Send(t, "OnCollisionEnter", Obj("Enemy"));
        Assert.True(t.tuto_trampolin.activeSelf);
        Send(t, "OnCollisionEnter", Obj("Player"));
        Assert.False(t.tuto_trampolin.activeSelf);
    }

    [Fact]
    public void Gallina_sigue_cae_entra_en_la_jaula_y_revive()
    {
        player_Controller p = Jugador();
        p.transform.position = new Vector3(2, 0, 0);
        contar_gallinas c = Quieto<contar_gallinas>();
        item_gallina g = Gallina(p, c);
        Run();
        // Touching the player makes the hen follow it and play its sound. The hen then sits
        // exactly at the player's position, (2, 0, 0).
        Send(g, "OnTriggerEnter", p.gameObject);
        Run();
        Assert.True(g.audio.isPlaying);
        Assert.Equal(p.transform.position, g.transform.position);
        // The jump input drops the hen: gravity turns on, its collider becomes solid and it is no
        // longer carried.
        Jump();
        Assert.True(g.rg.useGravity && !g.GetComponent<BoxCollider>().isTrigger && !g.recoger);
        // About half a second later the hen goes back to a floating trigger with gravity off.
        Run(31);
        Assert.True(!g.rg.useGravity && g.GetComponent<BoxCollider>().isTrigger);
        GameObject jaula = Obj("Jaula");
        Send(g, "OnTriggerEnter", jaula);
        // Leaving the cage before the jump input means nothing is counted. The hen has to be
        // inside the cage when the jump arrives.
        Send(g, "OnTriggerExit", jaula);
        Jump();
        Assert.Equal(0, c.num_gallinas);
        Send(g, "OnTriggerEnter", jaula);
        Jump();
        Assert.Equal(1, c.num_gallinas);
        // A counted hen is frozen in place so it stays in the cage.
        Assert.Equal(RigidbodyConstraints.FreezePosition, g.rg.constraints);
        // A death trigger sends the hen back to the origin.
        Send(g, "OnTriggerEnter", Obj("muerte"));
        Run();
        Assert.Equal(Vector3.zero, g.transform.position);
    }

    [Fact]
    public void Gallina_cae_al_tocar_otra_gallina_o_una_caja()
    {
        foreach (string tag in new[] { "gallina", "caja" })
        {
            item_gallina g = Gallina(Jugador(), null);
            Send(g, "OnTriggerEnter", g.player.gameObject);
            // Bumping another hen or a box while carried drops the hen, the same as the jump input
            // does.
            Send(g, "OnTriggerEnter", Obj(tag));
            Run();
            Assert.True(g.rg.useGravity && !g.recoger);
        }
    }

    [Fact]
    public void Jaula_entrada_lleva_la_gallina_cargada_a_su_sitio()
    {
        jaula_entrada j = Add<jaula_entrada>();
        j.jaula_pos = Obj("Untagged", 5).transform;
        item_gallina g = Quieto<item_gallina>();
        g.gameObject.tag = "gallina";
        Send(j, "OnTriggerEnter", g.gameObject);
        Jump();
        // A hen that is not being carried is ignored by the entrance.
        Assert.False(j.mover_gallina);
        g.recoger = true;
        Send(j, "OnTriggerEnter", g.gameObject);
        Jump();
        Run(120);
        // A carried hen is moved over time to the cage point. Afterwards the entrance clears its
        // reference and stops moving.
        Cerca(j.jaula_pos.position, g.transform.position);
        Assert.True(j.pos_gallina == null && !j.mover_gallina);
    }

    [Fact]
    public void Contar_gallinas_muestra_las_que_faltan_y_el_tablero()
    {
        contar_gallinas c = Contador(2);
        Run(120);
        // The label shows the hens still missing: with a goal of 2 it reads 2 − 0 = 2, then 2 − 1
        // = 1, then 2 − 2 = 0.
        Assert.Equal("2", c.num_ui.text);
        Assert.False(c.botones.activeSelf || c.tab_1.activeSelf);
        c.num_gallinas = 1;
        Run();
        Assert.Equal("1", c.num_ui.text);
        Assert.False(c.botones.activeSelf);
        c.num_gallinas = 2;
        Run(60);
        Assert.Equal("0", c.num_ui.text);
        // Reaching the goal shows the buttons and the first board, turns off the Cinemachine
        // camera, and slides the board to its final position.
        Assert.True(c.botones.activeSelf && c.tab_1.activeSelf && !c.cam_cinemachine.activeSelf);
        Cerca(c.pos_final.position, c.tablero.position);
        c.cambiar_escenario();
        Run(150);
        // Changing scenery is expected to end up in the scene named "Muerte".
        Assert.Equal("Muerte", Escena_activa());
    }

    [Fact]
    public void Caja_se_recoge_se_lanza_y_se_rompe()
    {
        recoger_caja c = Caja();
        Send(c, "OnTriggerEnter", Obj("Player"));
        Assert.True(c.flecha.activeSelf);
        // When the player comes near, the arrow is shown and the shader flag `_cambiar` is set to
        // 1.
        Assert.Equal(1, c.caja_sh.GetFloat("_cambiar"));
        Jump();
        Run(60);
        // The first jump picks the box up: it becomes a trigger without gravity, held at the
        // player's carry point.
        Assert.True(c.caja_coll.isTrigger && !c.caja_rg.useGravity && !c.flecha.activeSelf);
        Cerca(c.player_trans.position, c.transform.position);
        Jump();
        Run(60);
        // The second jump throws it: it becomes solid with gravity again, placed at the launch
        // point.
        Assert.True(c.lanzar && !c.caja_coll.isTrigger && c.caja_rg.useGravity);
        Cerca(c.player_lan.position, c.transform.position);
        Send(c, "OnTriggerEnter", Obj("caja romper"));
        // A thrown box hitting a breaking surface hides its mesh and turns on the break animation.
        Assert.True(c.destruir && c.anim.activeSelf);
        Assert.False(c.total_caja.GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void Caja_salir_apaga_la_flecha_y_una_caja_quieta_no_se_rompe()
    {
        recoger_caja c = Caja();
        Send(c, "OnTriggerEnter", Obj("Player"));
        Send(c, "OnTriggerExit", Obj());
        // Leaving the zone undoes the prompt, so the later jump picks nothing up.
        Assert.False(c.preparar || c.flecha.activeSelf);
        Assert.Equal(0, c.caja_sh.GetFloat("_cambiar"));
        Jump();
        Assert.False(c.recoger);
        Send(c, "OnTriggerEnter", Obj("caja romper"));
        // The box was never thrown, so the breaking surface has no effect on it.
        Assert.False(c.destruir);
    }

    [Fact]
    public void Tablas_destruir_destruye_la_caja()
    {
        tablas_script t = Add<tablas_script>();
        t.caja_total = Obj();
        t.destruir();
        Run();
        // Unity's overloaded `==` reports a destroyed object as null, which is how this detects
        // the destruction.
        Assert.True(t.caja_total == null);
    }
}
