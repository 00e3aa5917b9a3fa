/*
 * Repositions pooled obstacles ahead of the run each time a trigger flags a hit. Start gathers the
 * active objects tagged Obstaculo1 and Obstaculo2 into two arrays, and Update waits for the public
 * colision flag, which triggerBehaviur raises on trigger entry. When the flag is set, Update
 * clears it and moves one randomly chosen pair to the impactito position plus a random offset. It
 * then draws one roll from 1 to 100 and moves a further pair for each block whose player.velocidad
 * threshold and roll threshold both pass, so faster runs get more obstacles per hit.
 */
using UnityEngine;

public class obstaculosBehaviour : MonoBehaviour
{
    /// <summary>
    /// Indexes are drawn from Random.Range(1, 15), giving 1 to 14, and in the fastest blocks from
    /// Random.Range(1, 17), giving 1 to 16. Both arrays therefore need at least 15 entries, and 17
    /// at top speed, or indexing throws; entry 0 is never moved here.
    /// </summary>
    public GameObject[] obstaculo1;
    public GameObject[] obstaculo2;
    /// <summary>
    /// Every relocated obstacle is placed relative to this object's current position, not to the
    /// obstacle's old one.
    /// </summary>
    public GameObject impactito;
    /// <summary>
    /// triggerBehaviur sets this true on trigger entry and false on exit; Update also clears it, so
    /// one entry relocates obstacles only once.
    /// </summary>
    public bool colision;
    /// <summary>
    /// Only velocidad is read; its default is -10 and PlayerBehaviour subtracts 5 every 15 unpaused
    /// seconds, so more negative values unlock the later blocks.
    /// </summary>
    public PlayerBehaviour player;
    public BoxCollider col;
    /// <summary>
    /// FindGameObjectsWithTag returns only active objects, so obstacles inactive at start are left
    /// out and the array lengths decide which indexes are valid.
    /// </summary>
    void Start()
    {
        // Buscamos los objestos con su tag para poder guardarlos en un array
        // y poder ordenar los obstaculos
        obstaculo1 = GameObject.FindGameObjectsWithTag("Obstaculo1");
        obstaculo2 = GameObject.FindGameObjectsWithTag("Obstaculo2");
    }


    void Update()
    {
        if (colision)
        {
            // Cleared first because the flag otherwise stays true until trigger exit, which would
            // relocate obstacles on every frame of the overlap.
            colision = false;

            // Mandar los obstaculos a una posición random
            int random = Random.Range(1, 15);
            // Integer Random.Range excludes its max, so z gets -2 to 3, while Random.Range(0,
            // -100) gives an x offset of up to about 100 units toward negative x, the direction
            // the camera travels because its velocidad is negative.
            obstaculo1[random].transform.position = impactito.transform.position + 
            new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));

            // Uses the same index into the second array but draws fresh offsets, so the two
            // obstacles of a pair land independently.
            obstaculo2[random].transform.position = impactito.transform.position + 
            new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));


            // Un poco mas de obstaculos despues de x velocidad 
            int aux = Random.Range(1, 101);
            // aux is one roll from 1 to 100 shared by every block below, and aux >= 50 passes on
            // 51 of those values. Blocks are not exclusive: with velocidad -20 and aux 57, this
            // block and the next both pass, but the aux >= 60 block fails, so two extra pairs join
            // the first.
            if (player.velocidad < -15 && aux >=50)
            {
                // Each block draws its own index, so a later block can pick an obstacle already
                // moved this frame and move it again.
                int random2 = Random.Range(1, 15);
                obstaculo1[random2].transform.position = impactito.transform.position + 
                new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));

                obstaculo2[random2].transform.position = impactito.transform.position + 
                new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
            }

            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -10 && aux>=55)
            {
                    
                    // With the default velocidad of -10, one speed step reaches -15 and passes
                    // this gate, making it the first extra spawn to unlock.
                    int random2 = Random.Range(1, 15);
                    obstaculo1[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0, 
                    Random.Range(-2, 4));

                    obstaculo2[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
              
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -15 && aux >= 60)
            {
                    
                    // This block has the same speed gate as the first extra block but a higher
                    // roll threshold, so at velocidad -20 any aux from 60 to 100 fires both.
                    int random2 = Random.Range(1, 15);
                    obstaculo1[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0, 
                    Random.Range(-2, 4));

                    obstaculo2[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
               
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -20 && aux>=60)
            {
                    
                    // The comparison is strict, so this block needs velocidad -25 or lower; each
                    // following block lowers the gate by 5, one speed step every 15 seconds.
                    int random2 = Random.Range(1, 15);
                    obstaculo1[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0, 
                    Random.Range(-2, 4));

                    obstaculo2[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -25 && aux >= 65)
            {
                    
                    // From here the roll thresholds climb (65, 70, 75, 75, 80, 80 and so on), so
                    // each newly unlocked block adds a shrinking chance; aux >= 65 passes on 36 of
                    // 100 rolls.
                    int random2 = Random.Range(1, 15);
                    obstaculo1[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0, 
                    Random.Range(-2, 4));

                    obstaculo2[random2].transform.position = impactito.transform.position + 
                    new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -30 && aux>=70)
            {
                    
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                   
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -35 && aux >= 75)
            {
                    
                        // aux >= 75 passes on 26 of 100 rolls, and the next block shares this
                        // threshold, so below velocidad -40 both blocks fire together.
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));
                   
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -40 && aux>=75)
            {
                    
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -45 && aux >= 80)
            {
                
                        // aux >= 80 passes on 21 of 100 rolls.
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -50 && aux>=80)
            {
                    
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -55 && aux >= 85)
            {
                    
                        // aux >= 85 passes on 16 of 100 rolls.
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -60 && aux>=85)
            {
                    
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                   
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -65 && aux >= 90)
            {
                    
                        // aux >= 90 passes on 11 of 100 rolls.
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -70 && aux>=90)
            {
                    
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -75 && aux >= 95)
            {
                    
                        // aux >= 95 passes on 6 of 100 rolls, and the next two blocks share this
                        // threshold.
                        int random2 = Random.Range(1, 15);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                   
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -80 && aux>=95)
            {
                    
                        // The index range widens to 1 through 16, so both arrays need at least 17
                        // obstacles once velocidad drops below -80.
                        int random2 = Random.Range(1, 17);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));


                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                   
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -85 && aux >= 95)
            {
                   
                        int random2 = Random.Range(1, 17);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                        Random.Range(-2, 4));
                    
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -85 && aux>=100)
            {
                   
                        // aux >= 100 passes only when the roll is exactly 100, a 1 in 100 chance.
                        int random2= Random.Range(1, 17);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                         Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,Random.Range(-2, 4));
                
            }
            // Mandar un obstaculo mas dependiendo de la velocidad de la camara
            if (player.velocidad < -85 && aux >= 100)
            {
                  
                        // This block has the same condition as the block above, so when velocidad
                        // is below -85 and aux is 100, both blocks run and two more pairs move.
                        int random2 = Random.Range(1, 17);
                        obstaculo1[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0,
                        Random.Range(-2, 4));

                        obstaculo2[random2].transform.position = impactito.transform.position + 
                        new Vector3(Random.Range(0, -100), 0, 
                         Random.Range(-2, 4));

            }
        }  
    }
}
