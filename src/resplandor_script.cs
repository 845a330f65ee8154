using UnityEngine;

public class resplandor_script : MonoBehaviour
{

    public Material _material;
    public float offset;
    public float speed;

    // Update is called once per frame
    void Update()
    {
        offset += speed * Time.deltaTime;
        _material.SetFloat("_mov_resplandor", offset);        
    }
}
