/*
 * Each frame, two slider values are copied into their labels. On load, the slider values are
 * stored, the MainGame scene is added on top, and the shared audio switches to in-game music. The
 * object survives scene loads, so the stored values outlive the scene change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PreGame : MonoBehaviour {
    public uint pawncount {get; set;}
    public int scorelimit {get; set;}
    void Start() {
        
    }
    void Update() {
        // Find returns null for a missing or inactive name, and this line would then throw, every
        // frame.
        GameObject.Find("pawntext").GetComponent<Text>().text=GameObject.Find("pawn_quantity").GetComponent<Slider>().value.ToString();
        GameObject.Find("scoretext").GetComponent<Text>().text=GameObject.Find("score_limit").GetComponent<Slider>().value.ToString();
    }
    void Awake() {
        DontDestroyOnLoad(this);
    }
    public void loadgame(){
        // Convert rounds the float to the nearest whole number (3.6 becomes 4) and throws if it
        // falls outside the 16-bit range.
        pawncount = System.Convert.ToUInt16(GameObject.Find("pawn_quantity").transform.GetComponent<Slider>().value);
        scorelimit = System.Convert.ToInt16(GameObject.Find("score_limit").transform.GetComponent<Slider>().value);
        SceneManager.LoadScene("MainGame",LoadSceneMode.Additive);
        GameObject.Find("Audio Source").GetComponent<AudioSource>().clip=Resources.Load<AudioClip>("Sound/(In Game)Routine_2");
        GameObject.Find("Audio Source").GetComponent<AudioSource>().Play();
    }
    public void backdestroyinit(){
        // Destroys the object named init with no delay.
        GameObject.Destroy(GameObject.Find("init"),0f);
    }
}
