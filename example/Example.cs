using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part, what the Unity editor's scene and player would do: builds the runner's scene in
/// code, runs it at 60 frames a second and prints one line after each word of the command line.
/// </summary>
public class Example
{
    public GameObject camera, player, trigger, canvas;
    public PlayerBehaviour playerBehaviour;
    public Score score;
    public restart restart;
    public int frames;

    public static void Main(string[] args)
    {
        var example = new Example();
        foreach (var word in args)
            Console.WriteLine(example.Run(word));
    }

    public Example()
    {
        Engine.Reset();
        camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(17, 2, 0);
        camera.AddComponent<CameraBehaviour>();

        // The game-over canvas holds the restart button; it is hidden until the player hits an obstacle.
        canvas = new GameObject("Canvas");
        canvas.SetActive(false);

        player = new GameObject("Player");
        player.transform.position = new Vector3(12, 1, 0);
        player.AddComponent<BoxCollider>();
        // The script's 80000 impulse then lifts the player at 8 units a second.
        player.AddComponent<Rigidbody>().mass = 10000;
        playerBehaviour = player.AddComponent<PlayerBehaviour>();
        playerBehaviour.canvas = canvas;

        var floor = new GameObject("Floor");
        floor.AddComponent<BoxCollider>().size = new Vector3(1000000, 1, 20);

        // Spans the three lanes and a jump.
        trigger = new GameObject("Trigger");
        trigger.transform.position = new Vector3(-30, 1, -1);
        var triggerBox = trigger.AddComponent<BoxCollider>();
        triggerBox.isTrigger = true;
        triggerBox.size = new Vector3(1, 10, 8);
        var triggerScript = trigger.AddComponent<triggerBehaviur>();

        // The script draws indices up to 16.
        foreach (var tag in new[] { "Obstaculo1", "Obstaculo2" })
            for (int i = 0; i < 17; i++)
            {
                var obstacle = new GameObject(tag);
                obstacle.tag = tag;
                obstacle.transform.position = new Vector3(-1000, -1000, -1000);
                obstacle.AddComponent<BoxCollider>();
            }

        var controller = new GameObject("Obstacles");
        var obstacles = controller.AddComponent<obstaculosBehaviour>();
        obstacles.impactito = trigger;
        obstacles.player = playerBehaviour;
        obstacles.col = triggerBox;
        triggerScript.contro = obstacles;

        var hud = new GameObject("HUD");
        score = hud.AddComponent<Score>();
        score.scoretext = hud.AddComponent<Text>();
        score.highscoretext = hud.AddComponent<Text>();

        var restarter = new GameObject("Restart");
        restart = restarter.AddComponent<restart>();
        restart.enabled = false;
        restart.score = score;
        restart.player = player;
        restart.camero = camera;
        restart.colision = trigger;
        restart.boton = canvas;
        restart.me = restart;
        restart.obstu = obstacles;
    }

    /// <summary>One word: seconds to run, a key down for one frame, or a click on the restart button.</summary>
    public string Run(string word)
    {
        if (word == "A" || word == "D" || word == "Space")
            Frames(1, Enum.Parse<KeyCode>(word));
        else if (word == "click")
        {
            // What the button's OnClick does in the scene.
            if (canvas.activeSelf)
                restart.enabled = true;
            Frames(1);
        }
        else if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Frames((int)Math.Round(seconds * 60));
        else
            return "unknown word, skipped: " + word;
        return Line();
    }

    void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++, frames++)
            Engine.Step(1f / 60, keys);
    }

    public string Line()
    {
        var p = player.transform.position;
        return string.Format(CultureInfo.InvariantCulture,
            "t={0:F2} x={1:F2} y={2:F2} z={3:F2} speed={4:F2} grounded={5} camera={6:F2} score={7} high={8} gameover={9} trigger={10:F2}",
            frames / 60f, p.x, p.y, p.z, playerBehaviour.velocidad, playerBehaviour.grounded, camera.transform.position.x,
            score.scoretext.text, score.highscoretext.text, canvas.activeSelf, trigger.transform.position.x);
    }
}
