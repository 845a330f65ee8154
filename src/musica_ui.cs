/*
 * Passes a volume value to the mixer's exposed Volumen_Master parameter.
 */
using UnityEngine;
using UnityEngine.Audio;

public class musica_ui : MonoBehaviour
{
    public AudioMixer master;

    public void SetVolumen (float vol)
    {
        master.SetFloat("Volumen_Master", vol);
    }
}
