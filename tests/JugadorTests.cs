/*
 * Tests the player scripts: player_Controller movement and death, the rotar_modelo animation
 * flags, Salto's mapping of input axes for each turn, its four probes (comprobador, each linked to
 * a noMover) that carry the player onto platforms, and the rotarPlayer and entraTrampolin zones.
 * Input is set with Host.SetAxis and Host.Press, contacts arrive through Send, and each test reads
 * back the rigidbody velocity, the yaw and the script's flags.
 */
using UnityEngine;
using Xunit;

public class JugadorTests : Escena
{
    [Fact]
    public void Mover_sigue_la_entrada_mas_la_guinada_de_la_camara()
    {
        player_Controller p = Jugador();
        // A camera yaw of 30 plus input pointing right, at 90, gives the expected facing of 120
        // and a velocity of 5 along it.
        p.cam.rotation = Quaternion.Euler(0, 30, 0);
        Host.SetAxis("Horizontal", 1);
        Run(5);
        Assert.Equal(120, p.transform.eulerAngles.y, 1);
        Cerca(Quaternion.Euler(0, 120, 0) * Vector3.forward * 5, p.rg.velocity);
        Assert.True(p.anim.GetBool("correr"));
        // A frame twice as long leaves the velocity the same, so it does not scale with frame
        // time.
        Host.Frame(1 / 30f);
        Cerca(Quaternion.Euler(0, 120, 0) * Vector3.forward * 5, p.rg.velocity);
        Host.SetAxis("Horizontal", 0);
        // The test both zeroes the axis and releases it before expecting correr to clear.
        Host.Release("Horizontal");
        Run();
        Assert.False(p.anim.GetBool("correr"));
    }

    [Fact]
    public void Tocar_un_enemigo_lo_mata_y_seguir_vivo_alterna()
    {
        player_Controller p = Jugador();
        Send(p, "OnCollisionEnter", Obj("Enemy"));
        Run();
        Assert.True(p.anim.GetBool("morir"));
        Assert.False(p.vivo);
        Host.SetAxis("Horizontal", 1);
        // A dead player given input is expected to keep zero velocity; seguir_vivo then sets vivo
        // back to true.
        Run();
        Assert.Equal(Vector3.zero, p.rg.velocity);
        p.seguir_vivo();
        Assert.True(p.vivo);
    }

    [Fact]
    public void Rotar_modelo_dispara_cada_bandera_una_vez()
    {
        player_Controller p = Jugador();
        p.enabled = false;
        rotar_modelo r = Add<rotar_modelo>();
        r.player = p;
        r.anim = r.gameObject.AddComponent<Animator>();
        // All three flags are set together; one frame is expected to raise each animator bool and
        // clear every flag, leaving vivo false as well.
        p.gallina_up = p.salto_animacion = p.morir = true;
        Run();
        Assert.True(r.anim.GetBool("recoger_item") && r.anim.GetBool("saltar") && r.anim.GetBool("morir"));
        Assert.False(p.gallina_up || p.salto_animacion || p.morir || p.vivo);
    }

    static Salto NuevoSalto()
    {
        Salto s = Add<Salto>("Player");
        s.gameObject.AddComponent<Rigidbody>();
        s.speed = 10;
        s.g_0 = Obj().transform;
        s.g_90 = Obj().transform;
        s.g_90.rotation = Quaternion.Euler(0, 90, 0);
        s.g_180 = Obj().transform;
        s.g_180.rotation = Quaternion.Euler(0, 180, 0);
        s.g_270 = Obj().transform;
        s.g_270.rotation = Quaternion.Euler(0, 270, 0);
        // Each probe shares the player's rigidbody and speed, and its noMover points back at it.
        s.compDer = Sonda(s);
        s.compIzq = Sonda(s);
        s.compAtras = Sonda(s);
        s.compFrente = Sonda(s);
        return s;
    }

    static comprobador Sonda(Salto s)
    {
        comprobador c = Add<comprobador>();
        c.salto_ = s;
        c.player = s.gameObject;
        c.rg = s.GetComponent<Rigidbody>();
        c.speed = 10;
        c.anterior = c.gameObject.AddComponent<noMover>();
        c.anterior.comp = c;
        c.anterior.player = s.gameObject;
        return c;
    }

    [Fact]
    public void Salto_mueve_por_ejes_y_responde_a_contactos()
    {
        Salto s = NuevoSalto();
        Host.SetAxis("Horizontal", 1);
        Host.SetAxis("Vertical", -0.5f);
        Run();
        // For turn 0, Horizontal 1 and Vertical -0.5 at speed 10 give (10, 0, -5).
        Cerca(new Vector3(10, 0, -5), s.rg.velocity);
        s.compDer.plataforma = s.compFrente.desplazar = true;
        s.speed = 0;
        // A platform contact is expected to restore speed 10 and clear the probe flags set just
        // before.
        Send(s, "OnCollisionEnter", Obj("Plataforma"));
        Assert.Equal(10, s.speed);
        Assert.False(s.compDer.plataforma || s.compFrente.desplazar);
        Send(s, "OnTriggerEnter", Obj("gallina"));
        Send(s, "OnTriggerEnter", Obj("Enemy"));
        Assert.True(s.gallina_up && s.morir);
    }

    [Fact]
    public void Salto_cada_giro_tiene_sus_ejes_y_su_rotacion()
    {
        Salto s = NuevoSalto();
        Host.SetAxis("Horizontal", 1);
        Host.SetAxis("Vertical", 0.5f);
        // With Horizontal 1 and Vertical 0.5, turn 1 expects (5, 0, -10), turns 2 and 3 both
        // expect (-5, 0, 10), and index 4 expects (-10, 0, -5) with yaw 0.
        Vector3[] esperada = { new Vector3(10, 0, 5), new Vector3(5, 0, -10), new Vector3(-5, 0, 10), new Vector3(-5, 0, 10), new Vector3(-10, 0, -5) };
        float[] giro = { 0, 90, 180, 270, 0 };
        for (int i = 0; i < 5; i++)
        {
            s.numero_giro = i;
            Run();
            Cerca(esperada[i], s.rg.velocity);
            Assert.Equal(giro[i], s.transform.eulerAngles.y, 2);
        }
        // Index 7 has no expected mapping: a velocity set by hand stays as it is, and so it does
        // at turn 0 once vivo is false.
        s.numero_giro = 7;
        s.rg.velocity = Vector3.up;
        Run();
        Assert.Equal(Vector3.up, s.rg.velocity);
        s.numero_giro = 0;
        s.vivo = false;
        Run();
        Assert.Equal(Vector3.up, s.rg.velocity);
    }

    [Fact]
    public void RotarPlayer_cambia_el_giro_en_el_siguiente_frame()
    {
        Salto s = Quieto<Salto>();
        rotarPlayer z = Add<rotarPlayer>();
        z.player = s;
        z.num_rotar = 3;
        // The trigger does not change the turn at once; it is expected to be 3 after the next
        // frame.
        Send(z, "OnTriggerEnter", Obj("Player"));
        Assert.Equal(0, s.numero_giro);
        Run();
        Assert.Equal(3, s.numero_giro);
    }

    [Fact]
    public void Sonda_lleva_al_jugador_a_la_plataforma()
    {
        Salto s = NuevoSalto();
        GameObject plataforma = Obj("Plataforma", 3, 2);
        // The trampoline contact comes first; then Vertical -1 and a stay message each frame for
        // 40 frames (about 0.67 s) bring the player onto the platform at (3, 2) as kinematic.
        Send(s, "OnCollisionEnter", Obj("Tranpolin"));
        Host.SetAxis("Vertical", -1);
        Send(s.compFrente, "OnTriggerEnter", plataforma);
        for (int i = 0; i < 40; i++)
        {
            Send(s.compFrente, "OnTriggerStay", plataforma);
            Run();
        }
        Assert.True(s.compFrente.desplazar && s.rg.isKinematic);
        Cerca(plataforma.transform.position, s.transform.position);
        Assert.True(s.compFrente.anterior.arriba);
        // Any object entering the noMover is expected to clear desplazar.
        Send(s.compFrente.anterior, "OnTriggerEnter", Obj());
        Assert.False(s.compFrente.desplazar);
        Host.SetAxis("Vertical", 0);
        for (int i = 0; i < 10; i++)
        {
            // Lowering the player 0.1 per frame for 10 frames, one unit in all, is expected to
            // clear arriba.
            s.transform.position = s.transform.position - Vector3.up * 0.1f;
            Run();
        }
        Assert.False(s.compFrente.anterior.arriba);
    }

    [Fact]
    public void EntraTrampolin_para_al_jugador_una_vez()
    {
        Salto s = Quieto<Salto>();
        s.speed = 10;
        entraTrampolin e = Add<entraTrampolin>();
        e.player = s;
        // The zone is expected to zero the player's speed one frame later and only once: speed set
        // back to 10 stays.
        Send(e, "OnTriggerEnter", Obj("Player"));
        Run();
        Assert.Equal(0, s.speed);
        s.speed = 10;
        Run();
        Assert.Equal(10, s.speed);
    }
}
