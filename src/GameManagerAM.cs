/*
 * Drives a level's play state: Update copies the gamestop flag into Time.timeScale each frame, so
 * every panel and button handler pauses or resumes the game just by setting that flag. Once no
 * object tagged Enemy remains, the level is marked complete and the next one unlocked, and ReStart
 * rotates through three ad providers before returning to level selection.
 */
using ChartboostSDK;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class GameManagerAM : MonoBehaviour
{
    /// <summary>
    /// Starts true, so the level stays frozen at timeScale 0 until Game_Start clears it.
    /// </summary>
    public bool gamestop = true;
    public GameObject Pause_panal;
    public GameObject Level_Complection;
    public GameObject Level_Failed;
    public GameObject Player;
    public GameObject[] enemies;
    public GameObject controls;
    bool GameCompleteCheck;
    /// <summary>
    /// Static, so it keeps the ad rotation position across scene loads; ReStart moves it 0, 1, 2
    /// and back to 0.
    /// </summary>
    public static int Counter;


    void Start()
    {

        enemies = GameObject.FindGameObjectsWithTag("Enemy");
    }

    void Update()
    {
        // The GameCompleteCheck guard makes completion fire once; without it the coroutine would
        // restart every frame after the last enemy is gone.
        if (GameCompleteCheck == false && GameObject.FindGameObjectsWithTag("Enemy").Length < 1)
        {
            print("Game  Complete");
            LevelCompFunction();
            GameCompleteCheck = true;
        }



        if (gamestop == true)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }

    }

    //_____________________level Compeletion______________

    public void LevelCompFunction()
    {
        StartCoroutine(Level_Clear());
       


    }


    public IEnumerator Level_Clear()
    {
        Level_Complection.SetActive(true);
       
        // Unlocks the following level: with selected_Level 3 the key is "level4".
        PlayerPrefsX.SetBool("level" + (GameManager.Instance.selected_Level + 1), true);
        // WaitForSeconds uses scaled time, so play continues for two seconds with the panel shown
        // before the game freezes.
        yield return new WaitForSeconds(2);
        gamestop = true;
    }

    //_________________Buttons Function_____________________

    public void ReSume()
    {
        GameObject.Find("Paus_Panel").SetActive(false);
        gamestop = false;
        print("Resume");
    }

    public void ReStart()
    {
        if (Counter == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            Counter++;
        }
        else if (Counter == 1)
        {
            GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
            Counter++;
        }
        else if (Counter == 2)
        {
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
            }
               Counter=0;
        }

        gamestop = false;
        Application.LoadLevel("Level_Selection");


    }

    public void Exit()
    {
        gamestop = false;
        Application.LoadLevel("MainMenu");
        print("Exit");
    }

    public void Game_Start()
    {
        GameObject.Find("Level_Objective").SetActive(false);
        gamestop = false;
        Player.SetActive(true);
    }

    public void Game_Failed()
    {
        print("khoti k bachy");
        StartCoroutine(No_Level_Clear());
    }

    public IEnumerator No_Level_Clear()
    {

        yield return new WaitForSeconds(1);
        Level_Failed.SetActive(true);
    }


    public void Show_Pause_panal()
    {
        Pause_panal.SetActive(true);
        gamestop = true;
    }

}
