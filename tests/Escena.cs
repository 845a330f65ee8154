/*
 * The engine's part for the tests: each test starts a new game, builds its objects from the real
 * scripts, wires them as a scene would, sends the physics messages and runs frames at 1/60 s.
 * The engine's state is global, so the tests run one at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test class; xUnit builds a new instance for each test, so this constructor resets
/// the host before each one with scenes Nivel and Muerte, and Nivel is the active scene when a test
/// starts.
/// </summary>
public abstract class Escena
{
    protected Escena() { Host.Reset("Nivel", "Muerte"); }

    /// <summary>
    /// Every object is named by its tag and gets a BoxCollider, so Send always finds a Collider on
    /// it and Physics.OverlapSphere can see it.
    /// </summary>
    protected static GameObject Obj(string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, z);
        go.AddComponent<BoxCollider>();
        return go;
    }

    protected static T Add<T>(string tag = "Untagged") where T : Component, new()
    {
        return Obj(tag).AddComponent<T>();
    }

    /// <summary>A script that the test drives by its fields: it takes no frames of its own.</summary>
    protected static T Quieto<T>() where T : MonoBehaviour, new()
    {
        T script = Add<T>();
        script.enabled = false;
        return script;
    }

    protected static void Run(int frames = 1)
    {
        // The step is fixed at 1/60 s, so frame counts in the tests are times: 60 frames is one
        // second, 120 is two.
        for (int i = 0; i < frames; i++) Host.Frame(1 / 60f);
    }

    protected static void Jump()
    {
        // The press is followed by one frame so the scripts read the button during that frame.
        Host.Press("Jump");
        Run();
    }

    /// <summary>Delivers OnTriggerEnter/Stay/Exit or OnCollisionEnter from the other object.</summary>
    protected static void Send(Component to, string message, GameObject other)
    {
        Collider c = other.GetComponent<Collider>();
        // OnCollisionEnter receives a Collision wrapping the other collider, the trigger messages
        // receive the Collider itself.
        to.gameObject.SendMessage(message, message == "OnCollisionEnter" ? new Collision(c) : (object)c);
    }

    protected static void Cerca(Vector3 esperado, Vector3 real)
    {
        // The 0.01 tolerance applies to the whole distance, not to each axis.
        Assert.True(Vector3.Distance(esperado, real) < 0.01f, "expected " + esperado.x + "," + esperado.y + "," + esperado.z + " got " + real.x + "," + real.y + "," + real.z);
    }

    /// <summary>What the game writes to the output while the action runs.</summary>
    protected static string Salida(System.Action accion)
    {
        System.IO.TextWriter antes = System.Console.Out;
        System.IO.StringWriter salida = new System.IO.StringWriter();
        System.Console.SetOut(salida);
        // The finally restores the previous writer even when the action throws, so later output is
        // not captured.
        try { accion(); }
        finally { System.Console.SetOut(antes); }
        return salida.ToString();
    }

    protected static string Escena_activa() { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }

    protected static player_Controller Jugador()
    {
        player_Controller p = Add<player_Controller>("Player");
        // The camera is a bare transform; JugadorTests sets its yaw to steer the player.
        p.cam = Obj().transform;
        p.rg = p.gameObject.AddComponent<Rigidbody>();
        p.anim = p.gameObject.AddComponent<Animator>();
        return p;
    }

    protected static fade Fundido()
    {
        fade f = Add<fade>();
        f.textura = f.gameObject.AddComponent<Image>();
        // The fade starts from an opaque black image; FlujoTests expects it to end at Color.clear.
        f.textura.color = Color.black;
        return f;
    }

    protected static contar_gallinas Contador(int objetivo)
    {
        contar_gallinas c = Add<contar_gallinas>();
        c.cortina = Fundido();
        c.num_cambio = objetivo;
        c.next_scene = "Muerte";
        c.tablero = Obj().transform;
        c.pos_inicio = Obj().transform;
        // pos_final lies 5 units above pos_inicio.
        c.pos_final = Obj("Untagged", 0, 5).transform;
        c.botones = Obj();
        c.num_ui = c.gameObject.AddComponent<Text>();
        c.tab_1 = Obj();
        c.cam_cinemachine = Obj();
        return c;
    }

    protected static item_gallina Gallina(player_Controller p, contar_gallinas c)
    {
        item_gallina g = Add<item_gallina>("gallina");
        // The hen floats with gravity off and its collider is a trigger.
        g.gameObject.AddComponent<Rigidbody>().useGravity = false;
        g.GetComponent<BoxCollider>().isTrigger = true;
        g.audio = g.gameObject.AddComponent<AudioSource>();
        g.player = p.transform;
        g.player_ = p;
        g.contador = c;
        return g;
    }

    protected static recoger_caja Caja()
    {
        recoger_caja c = Add<recoger_caja>("caja");
        c.flecha = Obj();
        c.caja_sh = new Material();
        c.anim = Obj();
        // The animation object starts inactive.
        c.anim.SetActive(false);
        c.total_caja = Obj();
        c.total_caja.AddComponent<MeshRenderer>();
        c.player_trans = Obj("Untagged", 1, 2).transform;
        c.player_lan = Obj("Untagged", 6, 0, 3).transform;
        c.caja = c.transform;
        c.caja_coll = c.GetComponent<BoxCollider>();
        c.caja_rg = c.gameObject.AddComponent<Rigidbody>();
        return c;
    }

    protected static EnemyController Enemigo()
    {
        EnemyController e = Add<EnemyController>("Enemy");
        e.agenteNav = e.gameObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
        e.anim = e.gameObject.AddComponent<Animator>();
        e.rg = e.gameObject.AddComponent<Rigidbody>();
        // A child named GroundChecker is hung under the enemy.
        new GameObject("GroundChecker").transform.parent = e.transform;
        // Two waypoints at x 2 and x -2, which the patrol test walks between.
        e.destino = new[] { Obj("Untagged", 2).transform, Obj("Untagged", -2).transform };
        e.camp_trampa = Quieto<campanaTrampa>();
        e.Player_detector = "Player_detector";
        // A detector within 3 units counts as near; EnemigoTests places one at distance 1.
        e.radio_detector = 3;
        return e;
    }
}
