/*
 * Main menu screen: on start it shows a banner and, if ready, a full-screen ad, and its buttons
 * load level selection, open web links, quit, or toggle global sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class main_menu_script : MonoBehaviour
{

    public GameObject SoundON;
    public GameObject SoundOFF;
    public GameObject Loading;

    // Use this for initialization
    void Start()
    {
        GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowBanner();
        SoundON.SetActive(true);
        SoundOFF.SetActive(false);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void play()
    {
        Loading.SetActive(true);
        StartCoroutine(Play_Button());
        print("i am playin");
        // Restores normal time, so the scaled-time delay below and the next scene are not left
        // frozen by a level.
        Time.timeScale = 1;

    }
    IEnumerator Play_Button()
    {
        // Keeps the loading panel visible for three seconds before the asynchronous scene load
        // starts.
        yield return new WaitForSeconds(3);

        yield return SceneManager.LoadSceneAsync("Level_Selection");
    }

    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en");
    }
    public void Exit()
    {
        Application.Quit();

    }
    /// <summary>
    /// This handler turns sound on: it shows the ON icon and sets the global listener volume to
    /// full.
    /// </summary>
    public void SoundOFfBtn()
    {
        SoundOFF.SetActive(false);
        SoundON.SetActive(true);
        AudioListener.volume = 1;
    }
    public void SoundOn()
    {
        SoundOFF.SetActive(true);
        SoundON.SetActive(false);
        AudioListener.volume = 0;
    }
}
