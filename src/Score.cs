using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public float score;
    public float Highscore;
    public Text scoretext;
    public Text highscoretext;


    /// <summary>
    /// The score counts seconds of scaled time, so it stops while the game is paused.
    /// </summary>
    void Update()
    {   
        // Le agregamos el tiempo al score
        score += Time.deltaTime;
        // Verificamos si el core pasa por encima del highscore
        if(score >= Highscore)
        {
            // The high score lives only in this field and resets when the scene reloads.
            Highscore= score;
        }

        // Le añadimos el score al numero y el highscore tambien
        scoretext.text = score.ToString();
        highscoretext.text =Highscore.ToString();
    }
}
