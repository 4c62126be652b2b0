using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The match clock's label: empty until GameState shows the last minute, then it counts the
/// seconds left down once a second.
/// </summary>
public class MatchTimerText : MonoBehaviour
{
    public int timeLeft;

    void Start()
    {
        if (timeLeft <= 0)
        {
            GetComponent<Text>().text = string.Empty;
        }
    }

    public void DisplayTimeLeft()
    {
        CancelInvoke("DisplayTimeLeft");
        GetComponent<Text>().text = (timeLeft / 60) + ":" + (timeLeft % 60).ToString("00");
        if (timeLeft > 0)
        {
            timeLeft--;
            Invoke("DisplayTimeLeft", 1f);
        }
    }
}
