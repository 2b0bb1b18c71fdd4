/*
 * In-level button handlers: the scene starts frozen at timeScale 0 until Ok hides the intro panel,
 * restores time and enables the timer script on the timer object. Pause, resume, restart, menu and
 * next delegate to a GAMEStates on this same GameObject, calling resetvalue before each scene load
 * so its static kill count and pause flag do not carry into the next scene. The start methods
 * enable a timerscriptt on this object rather than on the timer object, either at once or after a
 * delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ButtonsRaycasting : MonoBehaviour
{

    private Ray ray;


    private RaycastHit hit;

 
    private int a=0;
    public GameObject typeSound2;
    public GameObject panel;
    public GameObject timer;
    public AudioClip typeClip1;

    public bool slow =false;
	public int aa;


    public bool istruetime;
    /// <summary>
    /// Static, so the restart cycle survives scene loads.
    /// </summary>
    public static int Counter = 0;
    private void Awake()
    {
        // Time stays frozen until Ok sets it back to 1; time-scaled motion and WaitForSeconds do
        // not advance meanwhile.
        Time.timeScale = 0;
        Debug.Log(Time.timeScale);
    }
    public void Ok()
    {
        panel.SetActive(false);
        Time.timeScale = 1;
        timer.GetComponent<timerscriptt>().enabled = true;
    }
    private void OnEnable()
    {

    }
    void Start()
    {

        timer.GetComponent<timerscriptt>().enabled = false;
    }
public void clickss()
	{

		typeSound2.GetComponent<AudioSource>().PlayOneShot(typeClip1);
	}
    void Update()
    {

    }
    public void Pause()
    {

        GetComponent<GAMEStates>().ispause(true);
    }
    public void btnfal()
    {
        slow = true;
    }
    public void Resume()
    {

        GetComponent<GAMEStates>().ispause(false);
    }

    public void Restart()
    {
        // Each restart advances the cycle 0 → 1 → 2 → 0, so the third restart returns to 0.
        if (Counter == 0)
        { Counter = 1; }
        else if (Counter == 1)
        { Counter = 2; }
        else if (Counter == 2)
        { Counter = 0; }
        GetComponent<GAMEStates>().resetvalue();
        Application.LoadLevel("LevelsSelection");
    }

    public void Menuscene()
    {
        GetComponent<GAMEStates>().resetvalue();
        Application.LoadLevel("MenuScene");
    }

    public void Next()
    {
        GetComponent<GAMEStates>().resetvalue();
        Application.LoadLevel("LevelsSelection");
    }

    public void start()
    {

    }
    public void start12()
    {
        StartCoroutine(waiti());
    }
    IEnumerator waiti()
    {

        // This is scaled time, so while timeScale is 0 the wait never finishes.
        yield return new WaitForSeconds(5);
        GetComponent<timerscriptt>().enabled = true;
    }

    public void startlvl3()
    {
        GetComponent<timerscriptt>().enabled = true;
    }
    public void startlvl4()
    {
        GetComponent<timerscriptt>().enabled = true;
    }

    public void startlvl5()
    {
        GetComponent<timerscriptt>().enabled = true;
    }

    public void startlvl6()
    {
        GetComponent<timerscriptt>().enabled = true;
    }
    public void PoliceSaieranoff()
    {


    }
    public void PoliceSaieranon()
    {
        
    }

    IEnumerator WaitforResume()
    {
        // Also scaled time, so it stalls while timeScale is 0.
        yield return new WaitForSeconds(0.7f);
        GetComponent<GAMEStates>().ispause(false);

    }
}
