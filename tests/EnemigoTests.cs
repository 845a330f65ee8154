/*
 * Drives the enemy scripts through the shared Escena scene: each test builds one enemy with
 * Enemigo(), then runs frames, sends contact and trigger messages, or calls the animator state
 * behaviours directly. It checks the animator bools, the agent's speeds and destination, and the
 * patrol index numero. The Animator stub keeps its parameters but never moves between states, so
 * Estados_del_enemigo calls each state class by hand instead of letting frames reach them.
 */
using UnityEngine;
using Xunit;

public class EnemigoTests : Escena
{
    [Fact]
    public void Patrulla_los_destinos_y_persigue_al_detector()
    {
        EnemyController e = Enemigo();
        // At speed zero the stub agent does not move, so one frame at x 1.99, next to the first
        // waypoint at x 2, shows the patrol index stepping to 1 without the walk interfering.
        e.agenteNav.speed = 0;
        e.transform.position = new Vector3(1.99f, 0, 0);
        Run();
        Assert.Equal(1, e.numero);
        e.agenteNav.speed = 3.5f;
        // 72 frames at 3.5 units/s is 4.2 units, more than the 3.99 from x 1.99 to the waypoint at
        // x -2, so the enemy is expected past x -1.5 and its index back at 0.
        Run(72);
        Assert.Equal(0, e.numero);
        Assert.True(e.transform.position.x < -1.5f);
        Assert.False(e.anim.GetBool("perseguir"));
        e.tiempo_seguir = 2;
        // The detector sits at x -1, inside radio_detector 3 of the enemy near x -2, and carries
        // the tag named in Player_detector.
        GameObject jugador = Obj("Player_detector", -1);
        Run(2);
        Assert.True(e.anim.GetBool("perseguir"));
        Assert.Same(jugador.transform, e.player_pos);
        // At x 50 the detector is far outside the radius; 130 frames is about 2.17 s, after which
        // the test expects player_pos cleared.
        jugador.transform.position = new Vector3(50, 0, 0);
        Run(130);
        Assert.True(e.player_pos == null);
    }

    [Fact]
    public void Contactos_alarma_trampolin_suelo_y_ataque()
    {
        EnemyController e = Enemigo();
        // The order matters: a trampoline contact alone leaves saltar false, and only after the
        // alarm contact does the next trampoline contact set it; a Grounder contact then clears
        // it.
        Send(e, "OnCollisionEnter", Obj("Tranpolin"));
        Assert.False(e.anim.GetBool("saltar"));
        Send(e, "OnCollisionEnter", Obj("alarma"));
        Send(e, "OnCollisionEnter", Obj("Tranpolin"));
        Assert.True(e.anim.GetBool("saltar"));
        Send(e, "OnCollisionEnter", Obj("Grounder"));
        Assert.False(e.anim.GetBool("saltar"));
        // Touching the player outside a chase sets nothing; with perseguir set, the same contact
        // is expected to set atacar, clear perseguir and drop the agent's speed to 0.
        Send(e, "OnCollisionEnter", Obj("Player"));
        Assert.False(e.anim.GetBool("atacar"));
        e.anim.SetBool("perseguir", true);
        Send(e, "OnCollisionEnter", Obj("Player"));
        Assert.True(e.anim.GetBool("atacar") && !e.anim.GetBool("perseguir"));
        Assert.Equal(0, e.agenteNav.speed);
    }

    [Fact]
    public void ActivadorAI_enciende_el_agente_tras_coincidir_la_patrulla()
    {
        EnemyController e = Enemigo();
        // The enemy script and its agent both start disabled, so only activadorAI can switch the
        // agent on.
        e.enabled = false;
        e.agenteNav.enabled = false;
        activadorAI a = Add<activadorAI>();
        a.AIEnemigo = e.agenteNav;
        a.enemigoScript = e;
        a.numero_correspondiente = 1;
        Run();
        // The enemy entering before its patrol index has matched numero_correspondiente 1 leaves
        // the agent off.
        Send(a, "OnTriggerEnter", e.gameObject);
        Assert.False(e.agenteNav.enabled);
        // After frames with the index at 1 and then 0, a Player entering still leaves the agent
        // off, while the enemy entering is expected to enable it.
        e.numero = 1;
        Run();
        e.numero = 0;
        Run();
        Send(a, "OnTriggerEnter", Obj("Player"));
        Assert.False(e.agenteNav.enabled);
        Send(a, "OnTriggerEnter", e.gameObject);
        Assert.True(e.agenteNav.enabled);
    }

    [Fact]
    public void Estados_del_enemigo()
    {
        EnemyController e = Enemigo();
        Perseguir_Enemy perseguir = new Perseguir_Enemy();
        // Entering the chase state is expected to give speed 5 and angular speed 360; leaving it
        // restores 1 and 180.
        perseguir.OnStateEnter(e.anim, default, 0);
        Assert.Equal(5, e.agenteNav.speed);
        Assert.Equal(360, e.agenteNav.angularSpeed);
        e.player_pos = Obj("Untagged", 4, 0, 1).transform;
        perseguir.OnStateUpdate(e.anim, default, 0);
        Assert.Equal(e.player_pos.position, e.agenteNav.destination);
        e.anim.SetBool("perseguir", true);
        e.player_pos = null;
        // With perseguir set but no player transform, one update is expected to clear perseguir.
        perseguir.OnStateUpdate(e.anim, default, 0);
        Assert.False(e.anim.GetBool("perseguir"));
        perseguir.OnStateExit(e.anim, default, 0);
        Assert.Equal(1, e.agenteNav.speed);
        Assert.Equal(180, e.agenteNav.angularSpeed);

        Campana_Enemy campana = new Campana_Enemy();
        campana.OnStateEnter(e.anim, default, 0);
        // An upward velocity and caminar are set first so the bell state's update visibly zeroes
        // speed and velocity and clears caminar.
        e.rg.velocity = Vector3.up;
        e.anim.SetBool("caminar", true);
        campana.OnStateUpdate(e.anim, default, 0);
        Assert.True(e.agenteNav.speed == 0 && e.rg.velocity == Vector3.zero && !e.anim.GetBool("caminar"));
        campana.OnStateExit(e.anim, default, 0);
        Assert.Equal(1, e.agenteNav.speed);

        Jump_Enemy salto = new Jump_Enemy();
        salto.OnStateEnter(e.anim, default, 0);
        // Speed is zeroed between enter and exit so the exit's restore to 1 is visible.
        e.agenteNav.speed = 0;
        salto.OnStateExit(e.anim, default, 0);
        Assert.Equal(1, e.agenteNav.speed);
        // The alarm and walk entries carry no assertion; they only have to run without throwing.
        new Alarma_Enemy().OnStateEnter(e.anim, default, 0);
        new Walk_Enemy().OnStateEnter(e.anim, default, 0);
    }
}
