/*
 * Keeps this object alive across scenes and, three seconds after it starts, replaces the current
 * scene with the start screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Collections;

public class StickyAudio : MonoBehaviour
{
    public AudioSource backbutton;
    public AudioSource selectbutton;
    void Start(){
        StartCoroutine(delayedone());
    }

    void Update(){ }
    void Awake(){
        DontDestroyOnLoad(this);
    }

    private IEnumerator delayedone()
    {
        // The wait uses scaled time, so it lengthens if Time.timeScale is lowered.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("StartScreen",LoadSceneMode.Single);
    }
}
