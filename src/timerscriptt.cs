using UnityEngine;

// The level timer: counts its seconds down in scaled time while enabled, and fails the level at 0.
public class timerscriptt : MonoBehaviour
{
    public float seconds = 60;
    void Update()
    {
        seconds -= Time.deltaTime;
        if (seconds <= 0)
        {
            enabled = false;
            GetComponent<GAMEStates>().isfailed();
        }
    }
}
