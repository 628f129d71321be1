// The host's part, which Unity plays in the real game.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Index 0 lays out only the UI, index 1 the UI plus the game; the printed scene number is
        // this index.
        SceneManager.layouts = new Action[] { LayOutUI, LayOutGame };
        Engine.quit = false;
        SceneManager.LoadScene(0);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split();
            // Every command runs one frame after it except "wait N", which runs N frames, so "wait
            // 50" is one second at time scale 1.
            var frames = words[0] == "wait" ? int.Parse(words[1]) : 1;
            if (words[0] is "press" or "release")
            {
                // Engine.Frame copies held into Input.was after each frame, so GetKeyDown holds
                // only in the first frame after a press.
                Input.held = words[0] == "press";
            }
            else if (words[0] == "touch" && GameObject.Find(words[1]) is { } a && GameObject.Find(words[2]) is { } b)
            {
                // GameObject.Find returns the newest object of each name, and the second one's
                // last collider is taken, so touching a platform hits its trigger side.
                Engine.Touch(a.GetComponent<Collider2D>(), b.GetComponents<Collider2D>()[^1]);
            }
            else if (words[0] is "PlayGame" or "Continuegame" or "PauseGame" or "ResumeGame" or "Restart" or "MainMenu" or "QuitGame")
            {
                // Invokes the public UIManager method of that name on the first UIManager in the
                // scene.
                typeof(UIManager).GetMethod(words[0]).Invoke(GameObject.FindObjectOfType<UIManager>(), null);
            }
            else if (words[0] != "wait")
            {
                Console.WriteLine("Unknown command: " + line);
                continue;
            }
            while (frames-- > 0)
            {
                Engine.Frame();
            }
            // Each active object prints with its position to two decimals and its Text, if it has
            // one.
            Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex} time {Time.timeScale}: " + string.Join(" ", Engine.scene.FindAll(g => g.activeSelf)
                .ConvertAll(g => $"{g.name}({g.transform.position.x:0.##},{g.transform.position.y:0.##}){g.GetComponent<Text>()?.text}")));
        }
    }

    /// <summary>
    /// The game layout reuses this, so both scenes share these UI objects.
    /// </summary>
    static void LayOutUI()
    {
        var ui = new GameObject("UI").AddComponent<UIManager>();
        ui.Score = new GameObject("Score").AddComponent<Text>();
        ui.HighScore = new GameObject("HighScore").AddComponent<Text>();
        ui.Gameover = new GameObject("GameOver");
        ui.Pausegame = new GameObject("Pause");
        ui.ConitInstruc = new GameObject("Instructions");
    }

    static void LayOutGame()
    {
        LayOutUI();
        // Layers: 8 the ground, 9 the player
        var player = new GameObject("Player") { tag = "Player", layer = 9 };
        var feet = player.AddComponent<Collider2D>();
        player.AddComponent<Rigidbody2D>();
        var control = player.AddComponent<PlayerControl>();
        control.Sound = player.AddComponent<AudioSource>();
        control.jumpforce = 10;
        control.jumptime = 0.3f;
        control.whatIsGround = new LayerMask(1 << 8);
        // The player starts standing: the contact recorded here keeps Engine.Frame from applying
        // gravity to it until an upward velocity clears it.
        Engine.Touch(feet, new GameObject("Ground") { layer = 8 }.AddComponent<Collider2D>());
        new GameObject("Camera").AddComponent<CameraController>();

        // The prefab, out of the scene: a top, then a trigger side
        var platform = new GameObject("Platform") { layer = 8 };
        // Taken out of the scene so the prefab itself is never found, updated or printed.
        Engine.scene.Remove(platform);
        platform.AddComponent<Collider2D>();
        // Must stay second: the touch command uses an object's last collider.
        platform.AddComponent<Collider2D>().isTrigger = true;
        platform.AddComponent<Obstacle_Script>().WhatsThis = new LayerMask(1 << 9);
        new GameObject("Spawner").AddComponent<PlatformSpawner>().Platform = platform;
        new GameObject("Destroyer").AddComponent<PlatformDestroyer>().gameObject.AddComponent<Collider2D>().isTrigger = true;
        new GameObject("GameOverPoint").AddComponent<GameOverPoint>().gameObject.AddComponent<Collider2D>().isTrigger = true;
    }
}
