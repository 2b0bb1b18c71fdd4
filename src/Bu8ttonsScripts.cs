/*
 * Menu button handlers: quit the app, open fixed web pages, play a click sound, load the
 * CarSelection scene and raise a static flag.
 */
using UnityEngine;

public class Bu8ttonsScripts : MonoBehaviour
{
	public int a;
	public int b;
	/// <summary>
	/// Static and shared by every instance; each Start clears it and seatbtnclick sets it.
	/// </summary>
	public static bool isseat;
	public GameObject typeSound2;
	public AudioClip typeClip1;
    private void Start()
    {
        a = 0;
        isseat = false;
    }
    private void Update()
    {
      
    }
    public void quit()
    {
		Application.Quit ();
    }
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Garvatia+Games+Studio");
    }
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.valralor.flying.robot.rescue.mission");
	}
	public void clickss()
	{
		typeSound2.GetComponent<AudioSource>().PlayOneShot(typeClip1);
	}
	public void isaccelromter()
	{
	}
	public void play()
	{
		Application.LoadLevel("CarSelection");

    }
    public void seatbtnclick()
    {
        isseat = true;
    }
}
