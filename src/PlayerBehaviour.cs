using UnityEngine;

/// <summary>
/// Moves the player forward, handles three lanes, jumping and obstacle hits.
/// </summary>
public class PlayerBehaviour : MonoBehaviour
{
   /// <summary>
   /// The lane index is -1, 0 or 1, and each lane step shifts z by 2 units.
   /// </summary>
   private int posicion = 0;
   /// <summary>
   /// The player starts at -10 and speeds up by 5 every 15 seconds, separately from the camera's
   /// own ramp.
   /// </summary>
   public float velocidad = -10;
   private Rigidbody rb;
   public bool grounded;
   private bool pause;
   public float tiempo;
   public GameObject canvas;

    void Start()
    {
        // Le asignamos la rigidbody a una variable
        rb = GetComponent<Rigidbody>();
        // Le coloca true al grounded para poder realizar un salto al inicio del video game
        grounded = true;
    }


    void Update()
    {
        // validamos que el juego no este en pausa
        if (!pause)
        {
             // Le agregamos al player la velocidad de la camara 
            transform.position += new Vector3(velocidad * Time.deltaTime, 0, 0);

            //Logica de posicion para poder saber donde se encuentra el player esto lo hacemos poder realizar
            // los movimientos del juego
            if (posicion == 0)
            {
                // The lane blocks are separate ifs that run in order, so a move made by one block
                // is seen by the blocks after it in the same frame.
                if (Input.GetKeyDown(KeyCode.D))
                {
                    transform.position += new Vector3(0, 0, 2);
                    posicion = 1;
                }
                if (Input.GetKeyDown(KeyCode.A))
                {
                    transform.position += new Vector3(0, 0, -2);
                    posicion = -1;
                }
            }
            if (posicion == 1)
            {
                 if (Input.GetKeyDown(KeyCode.A))
                 {
                    transform.position += new Vector3(0, 0, -2);
                    posicion = 0;
                 }
            }
            if (posicion == -1)
            {
                if (Input.GetKeyDown(KeyCode.D))
                {
                    transform.position += new Vector3(0, 0, 2);
                    posicion = 0;
                }
            }

            // Salto usando fisicas en unity
            if (Input.GetKeyDown(KeyCode.Space) && grounded == true)
            {
                // An impulse applies the whole force at once. The height depends on the Rigidbody
                // mass.
                rb.AddForce(new Vector3(0,80000), ForceMode.Impulse);
            }
            
            // Incremento de velocidad
            if (tiempo >= 15)
            {
                velocidad -= 5;
                tiempo = 0;
            }

            // Verificar si el juegador se encuentra en el suelo para poder realizar
            // el salto
            if (transform.position.y >= 1.5)
            {
                grounded = false;
            }
            if (transform.position.y < 1.5)
            {
                grounded = true;
            }



            // This timer stops while paused because the whole block is skipped.
            tiempo += Time.deltaTime;
        }
       
    }

    // Colisiones con los obstaculos
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Obstaculo1")
        {
            // Setting Time.timeScale to 0 makes Time.deltaTime 0, which freezes all movement and
            // both scores until restart sets it back to 1.
            Time.timeScale = 0;
            pause = true;
            canvas.SetActive(true);
            // The lane index goes back to the middle because restart places the player at z 0.
            posicion = 0;
        }
        if(collision.gameObject.tag == "Obstaculo2")
        {
            Time.timeScale = 0;
            pause = true;
            canvas.SetActive(true);
            posicion = 0;
        }
    }
    // Retirar la pausa  
    private void OnCollisionExit(Collision collision)
    {
        // Any collision ending clears pause, whatever the tag.
        pause = false;
    }
}
