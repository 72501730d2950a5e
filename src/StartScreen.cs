/*
 * Button handlers each replace the current scene with a menu scene or quit the application; back
 * returns to the start screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class StartScreen : MonoBehaviour {

    void Start() {
        
    }

    void Update() {
        
    }
    public void loadgame(){
        SceneManager.LoadScene("PreGame",LoadSceneMode.Single);
    }
    public void rules(){
        SceneManager.LoadScene("Rule",LoadSceneMode.Single);
    }
    public void about(){
        SceneManager.LoadScene("About",LoadSceneMode.Single);
    }
    public void exitgame(){
        // Has no effect when running inside the editor.
        Application.Quit();
    }
    public void back(){
        SceneManager.LoadScene("StartScreen",LoadSceneMode.Single);
    }
}
