/*
 * Tracks the level outcome: Update shows kill counts and calls isfinish once the static kill total
 * equals the target. isfailed and isfinish start a frame counter only while it is 0, so the first
 * outcome wins and later calls are ignored. About 50 frames later Update marks the game paused and
 * shows the failed or complete panel. resetvalue clears the static state before scene changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GAMEStates : MonoBehaviour {
 
    public GameObject failed, pause, complete;
    public Animation anim;
    public static bool ispauseActive;
  /// <summary>
  /// Static, so kills from every instance add up and persist across scene loads until resetvalue.
  /// </summary>
  public  static int killedEnimies;
    public int tootalenemykill;
    public Text totlenemytxt, totalenemytxtkil;

    private bool isfail, iscom;
    private int counter1;
    public int b=0;
   private int  a= 0;
    private int car;
    void Start() {
		 
		car = PlayerPrefs.GetInt("car");
		
		b=0;
    }
    public void enemydead()
    {
        killedEnimies++;
      
    }
    void Update() {
        totlenemytxt.text = tootalenemykill.ToString();
        totalenemytxtkil.text = killedEnimies.ToString();
        // With a target of 0 this is already true on the first frame; repeated calls do nothing
        // once counter1 leaves 0.
        if(killedEnimies==tootalenemykill)
        {
            isfinish();
        }
        // counter1 counts frames from 1; panels appear when it reaches 50, about 0.8 s at 60 fps.
        // It then stays at -1, which neither counts on nor reopens the guards.
        if (counter1 > 0)
        {
            counter1++;
            if (counter1 == 50)
            {
                counter1 = -1;
                ispauseActive = true;
                if (isfail)
                {
                    failed.SetActive(true);
                }
                if (iscom)
                {
                    complete.SetActive(true);
                }
            }
        }
    }
    public void ispause(bool paused)
    {
        if (paused)
        {
            pause.SetActive(true);
            ispauseActive = true;
           
        }
        else
        {
            pause.SetActive(false);
            ispauseActive = false;
        }
    }

    public void isfailed()
    {
        if (counter1 == 0)
        {
            counter1 = 1;
          
            isfail = true;
            if (a == 1)
            {
               
                a = 2;
            }
        }
    }
    public void isfinish()
    {
        if (counter1 == 0)
        {
			// Saves the highest reached build index under opll, except in Level10; for example, a
			// stored 3 becomes 5 when finishing build index 5, while finishing index 2 leaves it
			// at 3.
			if (Application.loadedLevelName != "Level10" && PlayerPrefs.GetInt ("opll") < Application.loadedLevel) {
				PlayerPrefs.SetInt ("opll", Application.loadedLevel);
				
			}
            counter1 = 1;
            iscom = true;
          
            if (a == 1)
            {
             
           
                a = 2;
            }
        }
    }
    public void resetvalue()
    {
        killedEnimies = 0;
        ispauseActive = false;
    }
}
