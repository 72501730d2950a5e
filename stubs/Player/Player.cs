// Stand-in for the Unity player and the game's scenes, which can't be had here: it builds each
// scene's objects in code, named as the scripts look them up and with their buttons wired as the
// scene files would wire them, then takes typed commands and runs one frame after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static bool done;

    static Player()
    {
        SceneManager.build = Build;
        Application.quitting += () =>
        {
            Console.WriteLine("quit");
            done = true;
        };
    }

    public static void Main()
    {
        Start();
        string line;
        while (!done && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        done = false;
        Engine.Reset();
        SceneManager.LoadScene("Splash", LoadSceneMode.Single);
        Engine.Frame();
    }

    // wait SECONDS | click NAME | slide NAME VALUE | show NAME; a NAME may be a path such as pawn1/icon.
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ');
        string name = string.Join(" ", words.Skip(1));
        int frames = 1;
        if (words[0] == "wait")
        {
            frames = Engine.Frames(float.Parse(name, CultureInfo.InvariantCulture));
        }
        else if (words[0] == "click")
        {
            Button button = Find(name)?.GetComponent<Button>();
            if (button != null && button.interactable)
            {
                EventSystem.current.currentSelectedGameObject = button.gameObject;
                // Unity's EventSystem exposes this property for reading only and selects through
                // SetSelectedGameObject; this stub lets the player set it directly, as a real
                // click on the button would select it.
                Engine.Catch(button.onClick.Invoke);
            }
        }
        else if (words[0] == "slide")
        {
            Slider slider = Find(string.Join(" ", words.Skip(1).SkipLast(1)))?.GetComponent<Slider>();
            if (slider != null)
            {
                slider.value = float.Parse(words.Last(), CultureInfo.InvariantCulture);
            }
        }
        else if (words[0] == "show")
        {
            Show(Find(name)?.transform, "");
        }
        else
        {
            Console.WriteLine("commands: wait SECONDS, click NAME, slide NAME VALUE, show NAME");
        }
        for (int i = 0; i < frames && !done; i++)
        {
            Engine.Frame();
        }
    }

    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        Transform t = GameObject.Find(names[0])?.transform;
        foreach (string n in names.Skip(1))
        {
            t = t?.Find(n);
        }
        if (t == null)
        {
            Console.WriteLine("no object " + path);
        }
        return t?.gameObject;
    }

    static void Show(Transform t, string indent)
    {
        if (t == null)
        {
            return;
        }
        GameObject o = t.gameObject;
        string line = indent + o.name + " " + t.position + (t.localScale.x != 1 ? " scale " + t.localScale : "");
        line += o.GetComponent<Text>() is Text text ? " text \"" + text.text.Replace("\n", "\\n") + "\"" : "";
        line += o.GetComponent<Image>() is Image image ? " image " + image.color + " " + image.sprite?.name : "";
        line += o.GetComponent<Button>() is Button button ? " button " + (button.interactable ? "on" : "off") : "";
        line += o.GetComponent<Slider>() is Slider slider ? " slider " + slider.value : "";
        line += o.GetComponent<AudioSource>() is AudioSource audio ? " audio " + audio.clip?.name + (audio.isPlaying ? " playing" : "") : "";
        Console.WriteLine(line);
        foreach (Transform child in t)
        {
            Show(child, indent + "  ");
        }
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string text = null, UnityAction click = null)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent?.transform, false);
        o.transform.localPosition = new Vector2(x, y);
        if (text != null)
        {
            o.AddComponent<Text>().text = text;
        }
        if (click != null)
        {
            o.AddComponent<Button>().onClick.AddListener(click);
        }
        return o;
    }

    static void Slide(GameObject o, float min, float max)
    {
        Slider slider = o.AddComponent<Slider>();
        slider.minValue = min;
        slider.maxValue = max;
        slider.wholeNumbers = true;
        slider.value = 0;
    }

    static void Build(string scene)
    {
        Console.WriteLine("scene " + scene);
        if (scene == "Splash")
        {
            AudioSource audio = Make("Audio Source").AddComponent<AudioSource>();
            audio.clip = Resources.Load<AudioClip>("Sound/(Start screen&other menu)Routine");
            audio.Play();
            audio.gameObject.AddComponent<StickyAudio>();
        }
        else if (scene == "StartScreen")
        {
            StartScreen menu = Make("Canvas").AddComponent<StartScreen>();
            Make("play", null, 0, 100, null, menu.loadgame);
            Make("rules", null, 0, 0, null, menu.rules);
            Make("about", null, 0, -100, null, menu.about);
            Make("exit", null, 0, -200, null, menu.exitgame);
        }
        else if (scene == "Rule" || scene == "About")
        {
            Make("back", null, 0, -300, null, Make("Canvas").AddComponent<StartScreen>().back);
        }
        else if (scene == "PreGame")
        {
            PreGame init = Make("init").AddComponent<PreGame>();
            StartScreen menu = Make("Canvas").AddComponent<StartScreen>();
            Slide(Make("pawn_quantity", null, 0, 100), 2, 5);
            Make("pawntext", null, 200, 100, "");
            Slide(Make("score_limit", null, 0, 0), -10, -1);
            Make("scoretext", null, 200, 0, "");
            Make("play", null, 100, -200, null, init.loadgame);
            Make("back", null, -100, -200, null, init.backdestroyinit).GetComponent<Button>().onClick.AddListener(menu.back);
        }
        else if (scene == "MainGame")
        {
            Game game = Make("game").AddComponent<Game>();
            Make("boardbase").AddComponent<Image>();
            Make("bgresult").AddComponent<Image>();
            GameObject result = Make("result");
            result.AddComponent<Image>();
            Make("Text", result, 0, 0, "");
            Make("rootresult", null, 0, 0, "");
            Make("roundtext", null, 0, 420, "");
            Make("direction", null, 0, 360, "Click a pawn to pick its number");
            Make("rootbutton", null, 0, 360, null, game._rootit);
            Make("numberrevealed", null, 0, 360, null, game._sumofall);
            Make("text", Make("sumrevealed", null, 0, 360, null, game._rootofsum), 0, 0, "");
            Make("text", Make("rootrevealed", null, 0, 360, null, game._winnerandscore), 0, 0, "");
            Make("text", Make("winnerrevealed", null, 0, 360), 0, 0, "");
            Make("nextroundbutton", null, 0, 300, null, game._checkround);
            Make("closegame", Make("ultimatewinner", null, 0, 360, "WINNER"), 0, -120, null, game._closegame);
            Make("nextgame", null, 0, 300, null, game._newgame);
            GameObject score = Make("pawnscore0", Make("scorebox", null, -700, 0));
            Make("icon", score).AddComponent<Image>();
            Make("score", score, 60, 0, "0");
            Make("bgscore", score).AddComponent<Image>();
            GameObject pawn = Make("pawn0", Make("gameboard"));
            Make("pawnname", pawn, 0, -60, "");
            GameObject icon = Make("icon", pawn, 0, 0, null, game._shownumberboard);
            icon.AddComponent<Image>();
            Make("pawnnumber", icon, 0, 0, "");
            Make("winner", pawn, 5000, 5000, "WIN");
            Make("eliminated", pawn, 5000, 5000, "X");
            GameObject board = Make("numberboard", null, 0, -25);
            Make("titlenumberboard", board, 0, 330, "");
            Make("timer", board, 300, 330, "");
            Make("locknumber", board, 0, -330, null, game._locknumber).AddComponent<Image>();
            GameObject box = Make("box0", board, 225, 270, null, game._selectnumber);
            box.GetComponent<RectTransform>().rect = new Rect { width = 40, height = 40 };
            Make("Text", box, 0, 0, "0");
        }
    }
}
