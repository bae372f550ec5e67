// The host's part of Unity for a round of a level: it builds the scene as the Inspector has it,
// plays one event a line on the stand-in engine, and reads back what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Round
{
    /// <summary>
    /// Step's "fall" and "hit" and the loops in Show name cans "can0" to "can4", so a can index in
    /// a line must be below this count.
    /// </summary>
    public const int Cans = 5;
    /// <summary>
    /// Engine.Frame multiplies this by Time.timeScale, so a lowered time scale makes each frame
    /// advance less game time.
    /// </summary>
    public const float FrameSeconds = 0.02f;
    /// <summary>
    /// Kept so that Step can rebuild the same level after a LoadLevel, and so that Show can read
    /// the saved total under this scene's key.
    /// </summary>
    private static int sceneNo;
    /// <summary>
    /// Set only by a "total" line and cleared at the start of every Step, so Show reports the saved
    /// total only on the line that saved it.
    /// </summary>
    private static bool totalSaved;

    // the round's state as the thrower leaves it, then the level's first frame
    public static void Start(int sceneNo, int multiplier, int throws, bool sound)
    {
        // These are statics, so they outlive Engine.Clear and carry over into every reload that
        // Step triggers. They are set before Load, so they are in place when the first frame runs
        // the new scripts' Awake and Start.
        Shooter.scoreMultiples = multiplier;
        Shooter.total_throw_ball = throws;
        PlayerPrefs.SetInt("sound", sound ? 1 : 0);
        Load(sceneNo);
    }

    // builds the level as Unity loads a scene, then plays its first frame
    private static void Load(int sceneNo)
    {
        // Drops the previous scene's objects, scripts and pending invokes, so a reload does not
        // keep old cans or timers.
        Engine.Clear();
        Round.sceneNo = sceneNo;
        // Statics survive Clear, so a reload after an "over" line would otherwise begin with the
        // game already over.
        Shooter.is_game_over = false;
        TriggerZone.currentSceneno = sceneNo;
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        // The stub camera looks along +z, so rays cast from it start at z -100 and travel toward
        // the buttons near z 0.
        camera.AddComponent<Camera>().transform.localPosition = new Vector3(0, 0, -100);
        new GameObject("replay");
        new GameObject("back");
        // Digits prints texture names, so the score shown is these names, "0" to "9".
        Texture2D[] digits = Textures("0", "1", "2", "3", "4", "5", "6", "7", "8", "9");

        score board = new GameObject("score_board").AddComponent<score>();
        board.sceneNo = sceneNo;
        board.Numbers_texture = digits;
        // Renderer 0 holds the lowest digit. Digits keeps the enabled ones and reverses them, so
        // renderers 0 and 1 showing "7" and "4" read as "47".
        board.Numbers_renderer = Renderers("score digit", 4);
        board.bestscore_renderer = Renderers("best digit", 4);
        board.Cross_good_texture = Textures("cross0", "cross1", "cross2", "cross3", "cross4", "cross5");
        board.Cross_good_render = Renderers("cross", 1)[0];
        board.ScoreMultiplier_texture = Textures("x1", "x2", "x3", "x4", "x5");
        board.ScoreMultiplier_renderer = Renderers("multiplier", 1)[0];

        // A line such as "hit 2 ground" finds the other object by this name. The tags are set as a
        // scene would set them.
        new GameObject("ground").tag = "ground";
        new GameObject("launcher").tag = "launcher";
        for (int i = 0; i < Cans; i++)
        {
            TriggerZone can = new GameObject("can" + i).AddComponent<TriggerZone>();
            can.gameObject.AddComponent<AudioSource>();
            // Show lists played clips by these names, for example "can1 sounds ground wall".
            can.SoundCollisionWithGround = new AudioClip { name = "ground" };
            can.SoundCollisionWithWall = new AudioClip { name = "wall" };
            can.SoundCollisionWithball = new AudioClip { name = "ball" };
        }

        GameObject panel = new GameObject("levelfailed");
        panel.AddComponent<Animation>();
        setscores failed = panel.AddComponent<setscores>();
        failed.sceneNo = sceneNo;
        // For scene 2 this gives "s2_level1".
        failed.scene_name = "s" + sceneNo + "_level1";
        failed.best_score_texture = digits;
        failed.best_score_renderer = Renderers("panel best digit", 4);
        failed.totalscore_renderer = Renderers("panel total digit", 4);
        failed.tryagain_selector = Textures("tryagain0", "tryagain1");
        failed.tryAgain_texture = Renderers("try again", 1)[0];
        // Each button is a 30-by-10 box at y -30 under the panel. The two are placed 40 apart on
        // x, so a click on one cannot land in the other.
        Button("tryagain", panel, -20);
        Button("FB", panel, 20);

        GameObject effect = new GameObject("effect");
        new GameObject("spark").transform.parent = effect.transform;
        effect.AddComponent<TimedObjectDestructor>().detachChildren = true;
        // This runs Awake and then Start on every script added above, followed by their first
        // Update.
        Engine.Frame(FrameSeconds);
    }

    public static void Step(string line)
    {
        // Program skips blank lines, so word[0] always exists. An unknown word matches no case and
        // only plays a frame.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Cleared so that Show reports only a load or URL opened by this line.
        Application.levelToLoad = null;
        Application.openedURL = null;
        totalSaved = false;
        switch (word[0])
        {
            case "fall":
                // Only the position changes. Whether the can counts as down is left to the
                // scripts' Update in the frame that follows.
                GameObject.Find("can" + word[1]).transform.localPosition = new Vector3(0, -20, 0);
                break;
            case "hit":
                Engine.Collide(GameObject.Find("can" + word[1]), GameObject.Find(word[2]));
                break;
            case "wait":
                // The limit is parsed with the invariant culture, so "0.1" works in any locale.
                // For "wait 0.1" the loop plays frames at t 0.02 to 0.08, with float rounding
                // deciding whether one more is played. The frame after the switch adds one more.
                for (float t = FrameSeconds; t < float.Parse(word[1], CultureInfo.InvariantCulture); t += FrameSeconds)
                    Engine.Frame(FrameSeconds);
                break;
            case "over":
                Shooter.is_game_over = true;
                // The messages go to the panel in this order.
                foreach (string message in new[] { "play", "best_score_show", "totalscore_show" })
                    GameObject.Find("levelfailed").SendMessage(message);
                break;
            case "total":
                GameObject.Find("can0").GetComponent<TriggerZone>().set_total_score();
                totalSaved = true;
                break;
            case "click":
                GameObject button = GameObject.Find(word[1]);
                // A button that is not found puts the point at -1000,-1000, far outside both
                // buttons' boxes. Engine.Frame clears buttonDown, so "Fire1" is down for one frame
                // only.
                Input.mousePosition = button != null ? button.transform.position : new Vector3(-1000, -1000, 0);
                Input.buttonDown = "Fire1";
                break;
        }
        Engine.Frame(FrameSeconds);
        // LoadLevel has already emptied the scene, and Load rebuilds the same sceneNo whatever
        // level name was asked for. levelToLoad is not cleared, so Show still reports it.
        if (Application.levelToLoad != null)
            Load(sceneNo);
    }

    public static string Show()
    {
        score board = GameObject.Find("score_board").GetComponent<score>();
        List<string> shown = new List<string>
        {
            "score " + Digits(board.Numbers_renderer),
            "best " + Digits(board.bestscore_renderer),
            "throws " + board.Cross_good_render.material.mainTexture.name,
            "multiplier " + board.ScoreMultiplier_renderer.material.mainTexture.name,
            "cans down " + score.total_can_falldown,
            "time scale " + Time.timeScale,
        };
        for (int i = 0; i < Cans; i++)
        {
            AudioSource source = GameObject.Find("can" + i).GetComponent<AudioSource>();
            if (source.played.Count > 0)
                shown.Add("can" + i + " sounds " + string.Join(" ", source.played.Select(clip => clip.name)));
            // Cleared after reading, so each Show lists only the sounds since the previous call.
            source.played.Clear();
        }
        GameObject panel = GameObject.Find("levelfailed");
        setscores failed = panel.GetComponent<setscores>();
        if (panel.GetComponent<Animation>().IsPlaying("FailSlide"))
            shown.Add("FailSlide playing, panel best " + Digits(failed.best_score_renderer) + " total " + Digits(failed.totalscore_renderer));
        if (failed.tryAgain_texture.material.mainTexture != null)
            shown.Add("try again " + failed.tryAgain_texture.material.mainTexture.name);
        if (totalSaved)
            shown.Add("total saved " + PlayerPrefs.GetInt("Total Score" + sceneNo));
        if (Application.levelToLoad != null)
            shown.Add("level loaded " + Application.levelToLoad);
        if (Application.openedURL != null)
            shown.Add("opened " + Application.openedURL);
        shown.Add("effect " + (GameObject.Find("effect") != null ? "there" : "gone") + ", spark " + (GameObject.Find("spark") != null ? "there" : "gone"));
        return string.Join(" | ", shown);
    }

    // the digits on the enabled renderers, highest first
    public static string Digits(Renderer[] renderers)
    {
        // Disabled renderers are skipped, so a score shown on two of the four renderers prints as
        // two digits.
        return string.Concat(renderers.Where(r => r.enabled).Reverse().Select(r => r.material.mainTexture.name));
    }

    private static Texture2D[] Textures(params string[] names)
    {
        return names.Select(name => new Texture2D { name = name }).ToArray();
    }

    private static Renderer[] Renderers(string name, int count)
    {
        // Each renderer gets its own object, named for example "score digit 0" to "score digit 3".
        return Enumerable.Range(0, count).Select(i => new GameObject(name + " " + i).AddComponent<Renderer>()).ToArray();
    }

    private static void Button(string tag, GameObject panel, float x)
    {
        GameObject button = new GameObject(tag);
        button.tag = tag;
        // Only these two buttons get a Collider, so they are the only boxes a Raycast can hit in
        // this scene.
        button.AddComponent<Collider>().transform.parent = panel.transform;
        button.transform.localPosition = new Vector3(x, -30, 0);
        button.transform.localScale = new Vector3(30, 10, 1);
    }
}
