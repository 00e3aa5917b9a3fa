/*
 * Moves the camera along x at velocidad units per second, and every 15 seconds subtracts 5 so it
 * moves faster.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour
{
    private float tiempo = 0;

    public float velocidad = -5;
    void Start()
    {
    }


    void Update()
    {
        // Movemiento de la camara
        transform.position += new Vector3( velocidad * Time.deltaTime, 0, 0);

        // Incremento de velocidad
        if (tiempo >= 15)
        {
            velocidad -= 5;
            tiempo = 0;
        }

        tiempo += Time.deltaTime;
    }
}
