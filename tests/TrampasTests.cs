/*
 * Checks the three traps (a sliding door, a falling bell, and an alarm cart that carries enemies
 * away) by staying in or leaving their zones and sending the jump input. Each test asserts
 * positions, physics flags and the destruction of objects.
 */
using UnityEngine;
using Xunit;

public class TrampasTests : Escena
{
    [Fact]
    public void Puerta_alterna_con_el_jugador_en_la_zona()
    {
        puertaTrampa d = Add<puertaTrampa>();
        d.puerta = Obj();
        d.inicio = Obj().transform;
        d.final = Obj("Untagged", 5).transform;
        Send(d, "OnTriggerStay", Obj("Player"));
        Jump();
        Run(30);
        // While the player stays in the zone, each jump moves the door to the other end.
        Assert.Equal(d.final.position, d.puerta.transform.position);
        Jump();
        Run(30);
        Assert.Equal(d.inicio.position, d.puerta.transform.position);
        Send(d, "OnTriggerExit", Obj("Player"));
        Jump();
        Run(30);
        // After the player leaves, a jump no longer moves the door.
        Assert.Equal(d.inicio.position, d.puerta.transform.position);
    }

    [Fact]
    public void Campana_cae_y_el_enemigo_la_ve()
    {
        campanaTrampa b = Add<campanaTrampa>();
        b.rg = b.gameObject.AddComponent<Rigidbody>();
        b.rg.useGravity = false;
        EnemyController e = Enemigo();
        e.camp_trampa = b;
        Send(b, "OnTriggerStay", Obj("Player"));
        Jump();
        Assert.True(b.rg.useGravity && b.tiempoActivo);
        Run();
        // The enemy's animator receives the `campana` flag once the bell is falling.
        Assert.True(e.anim.GetBool("campana"));
        Run(600);
        // The bell's active period ends by the time 600 runs have passed.
        Assert.False(b.tiempoActivo);
        Send(b, "OnTriggerExit", Obj());
        b.rg.useGravity = false;
        Jump();
        Assert.False(b.rg.useGravity);
    }

    /// <summary>
    /// Builds an alarm zone whose cart moves at speed 6 towards its own end point.
    /// </summary>
    static activadorAlarma Zona()
    {
        activadorAlarma z = Add<activadorAlarma>();
        z.carro = Add<alarmaTrampa>();
        z.carro.speed = 6;
        z.carro.pos_final = Obj("Untagged", 3).transform;
        return z;
    }

    [Fact]
    public void Carro_de_alarma_se_lleva_al_enemigo_y_ambos_desaparecen()
    {
        activadorAlarma z = Zona();
        alarmaTrampa a = z.carro;
        EnemyController e = Enemigo();
        // The enemy's own script is disabled so only the cart moves it.
        e.enabled = false;
        e.transform.position = new Vector3(0, 0, 2);
        Send(z, "OnTriggerStay", Obj("Player"));
        // The jump axis is held at 1 rather than pulsed, so the activation does not hinge on a
        // single frame.
        Host.SetAxis("Jump", 1);
        Run();
        Assert.True(a.GetComponent<BoxCollider>().isTrigger);
        Send(a, "OnTriggerEnter", e.gameObject);
        Run(10);
        Assert.False(e.agenteNav.enabled);
        // The caught enemy loses its navigation agent and is dragged along +x with the cart. After
        // more time both objects are destroyed.
        Assert.True(e.transform.position.x > 0.5f);
        Run(30);
        Assert.True(a == null && e == null);
    }

    [Fact]
    public void Carro_sin_enemigo_llega_solo_y_fuera_de_la_zona_no_sale()
    {
        activadorAlarma z = Zona();
        alarmaTrampa a = z.carro;
        Send(z, "OnTriggerStay", Obj("Player"));
        Send(z, "OnTriggerExit", Obj("Player"));
        Host.SetAxis("Jump", 1);
        Run(60);
        // The player left before jumping, so the cart stays at the origin.
        Assert.Equal(Vector3.zero, a.transform.position);
        Send(a, "OnTriggerEnter", Obj("Enemy"));
        // While the cart is idle, an enemy touching it is not taken.
        Assert.True(a.enemy == null);
        Send(z, "OnTriggerStay", Obj("Player"));
        Run(60);
        // The jump axis is still held, so re-entering the zone starts the cart, and it is
        // destroyed when it reaches the end without an enemy.
        Assert.True(a == null);
    }
}
