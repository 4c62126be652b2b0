/*
 * Opens achievements or the leaderboard through Manager when Play Games is authenticated;
 * otherwise it calls SignIn instead of opening either screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLeaderboardButton : MonoBehaviour 
{
    public void ShowAchievements()
    {
        if(PlayGamesController.instance.Authenticated)
        {
            Manager.instance.ShowAchievements();
        }
        else
        {
            PlayGamesController.instance.SignIn();
        }
    }

    public void ShowLeaderboard()
    {
        if(PlayGamesController.instance.Authenticated)
        {
            Manager.instance.ShowLeaderboard();
        }
        else
        {
            PlayGamesController.instance.SignIn();
        }
    }
}
