using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The class is enabled to do one restart. Update disables it again at the end, so the reset runs
/// for a single frame.
/// </summary>
public class restart : MonoBehaviour
{
    // Declaramos las variables para guardar donde colcoaremos los objetos al iniciar el juego
   private Vector3 start = new Vector3(12,1,0);
   private Vector3 startcamera = new Vector3(17,2,0);
   private Vector3 startcollision = new Vector3(-30,1,-1);
    public Score score;
    public GameObject player;
    public GameObject camero;
    public GameObject colision;
    public GameObject boton;
    public restart me; /*colocar el mismo script en un gameobject aparte para poder 
    realizar un SetActive*/
    public obstaculosBehaviour obstu;
    
    void Start()
    {
         
    }
    /// <summary>
    /// The first nine obstacles of each array keep their positions. Only index 9 and above are
    /// parked far away at -1000.
    /// </summary>
    void Update()
    {
        // Borrar los obstaculos de la escena y los coloca en un lugar donde estaran en reiniciabreles
        for (int i = 9; i < obstu.obstaculo1.Length; i++)
            {
                obstu.obstaculo1[i].transform.position = new Vector3(-1000,-1000,-1000);
            }
        for (int i = 9; i < obstu.obstaculo2.Length; i++)
            {
                obstu.obstaculo2[i].transform.position = new Vector3(-1000,-1000,-1000);
            }

        // Le Asignamos las posiciones iniciales a los gameobject para reciniciar la escena
        player.transform.position = start;
        camero.transform.position = startcamera;
        colision.transform.position = startcollision;
        score.score = 0;
        Time.timeScale =1;
        // This toggle makes Update run once per activation. The script must be re-enabled for the
        // next restart.
        me.enabled = !me.enabled;
        boton.SetActive(false);
    }
}
