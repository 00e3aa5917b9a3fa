using UnityEngine;

/// <summary>
/// Signals obstaculosBehaviour when anything enters this trigger.
/// </summary>
public class triggerBehaviur : MonoBehaviour
{
   public obstaculosBehaviour contro;
    void Start()
    {
        
    }

    // Trigger para poder activar los impactos
    private void OnTriggerEnter(Collider other) {
        // The flag is consumed and cleared on the obstacle script's next Update.
        contro.colision = true;
    }
     // Trigger para sacarlo de la zona en la que esta el trigger
    private void OnTriggerExit(Collider other) {
        contro.colision = false;
        // The trigger jumps 100 units ahead along negative x so the next pass reaches it again.
        transform.position += new Vector3(-100,0,0);
    }
}
