/*
 * Spawns a random cloud prefab at a random spawn point each time accumulated frame time reaches
 * cuantas_nubes seconds.
 */
using UnityEngine;

public class crear_nubes : MonoBehaviour
{
    public GameObject[] nubes;
    public Transform[] posiciones;
    public float cuantas_nubes;

    public int num_rm_1;
    public int num_rm_2;
    float time;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        time += Time.deltaTime;
        if(time >= cuantas_nubes)
        {
            num_rm_1= Random.Range(0,nubes.Length);
            num_rm_2 = Random.Range(0,posiciones.Length);
            Instantiate(nubes[num_rm_1],posiciones[num_rm_2].position,posiciones[num_rm_2].rotation);
            // Resetting to 0 drops any overshoot past the threshold.
            time=0;
        }
    }
}
