/*
 * Runs a round countdown shown as minutes:seconds:hundredths, starting at 30 seconds, and ends the
 * round by freezing time and showing the finish panels. Each frame, Update lowers the hundredths,
 * rolls them into seconds, and polls the PlayerPrefs flags "timeplus" and "timeminus". Those flags
 * add 2 or remove 3 seconds, and each is reset to 0 so it applies once. Pause and Unpause toggle
 * Time.timeScale and the two overlay panels.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class challChange : MonoBehaviour
{
    private int time;
   
    public Text timer;
    private bool timeUp = false;
    private float minutes;
    /// <summary>
    /// minutes stays 0, so the display starts at 0:30:xx.
    /// </summary>
    private float segundos=30;
    private float milisec;
    public GameObject Panel;
    public GameObject pauseB;
    public GameObject Panel2;
    public GameObject homeB;
    public GameObject resetB;
    public GameObject PanelTextPause;
    public GameObject PanelTextFinish;
    public GameObject a;
    public GameObject b;
    

    private void Start() {

        
        milisec = 99; 
        Time.timeScale = 1;

    }

    private void Update()
    {
        // Once seconds reach 0, timeUp is set, but the last hundredths still count down before the
        // round ends.
        if(milisec < 0)
        {
           milisec = 99;
           segundos--;
           if (segundos<=0)
           {
                segundos = 0;
                minutes = 0;
                timeUp = true;
            
            }
        }

        // At 60 fps, deltaTime is about 0.0167, so the hundredths drop about 1.67 per frame.
        milisec -= Time.deltaTime*100;
        timer.text = string.Format("{0}:{1}:{2}", (int)minutes, (int)segundos, (int)milisec);
            // Ends the round once, near the end of the last hundredths run. Clearing timeUp stops
            // it repeating.
            if (timeUp == true && milisec <= 3)
            {
                milisec =0;
                stopGame();
                PlayerPrefs.SetInt("flag1", 1);
                timeUp = false;
                print("stop");
            }
            if(PlayerPrefs.GetInt("timeplus") == 1)
            {
            timeplus();
            }
        if (PlayerPrefs.GetInt("timeminus") == 1)
        {
            timeminus();
        }
    }

    public void  stopGame(){
        // A timeScale of 0 makes deltaTime zero, so the countdown in Update stops advancing.
        Time.timeScale = 0;
        Panel.SetActive(true);
        Panel2.SetActive(true);
        pauseB.SetActive(false);  
        PanelTextFinish.SetActive(true);  
        PanelTextPause.SetActive(false);
        milisec = 0;
        segundos = 0;
    }
    public void Pause(){ 

        Time.timeScale = 0;
        Panel.SetActive(true);
        Panel2.SetActive(true);
        PanelTextFinish.SetActive(false);  
        
    }
    public void  Unpause(){

        Time.timeScale = 1;
        Panel.SetActive(false);
        Panel2.SetActive(false);
        
    }

    public void timeplus()
    {

        segundos += 2;
        // Clearing timeUp lets the added seconds cancel a pending end of round.
        timeUp = false;
        PlayerPrefs.SetInt("timeplus", 0);
        Animation anim = a.GetComponent<Animation>();
        anim.Play();

    }
    public void timeminus()
    {

        // This can push seconds below zero, for example from 2 to -1. The next rollover then
        // clamps seconds to 0 and sets timeUp.
        segundos -= 3;
        PlayerPrefs.SetInt("timeminus", 0);
        Animation anim = b.GetComponent<Animation>();
        anim.Play();

    }

   

}
