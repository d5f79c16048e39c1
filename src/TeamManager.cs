/*
 * Lets the player step through eight teams in a ring, showing each team's speed, control and
 * strength on sliders along with its logo and name. Selecting saves the shown index under the
 * "team" key.
 */
using UnityEngine;
using UnityEngine.UI;


public class TeamManager : MonoBehaviour
{
    public TeamStat team;
    public Slider speed;
    public Slider control;
    public Slider strong;
    public Sprite[] logo;
    public Image logo1;
    public Text teamName;
    /// <summary>
    /// Index of the shown team, shared by the stat arrays, the logo array and the name array; it
    /// stays in 0..7.
    /// </summary>
    private int i;


    void Start()
    {
        i = 0;
        speed.value = team.Speed[i];
        control.value = team.control[i];
        strong.value = team.strong[i];
        teamName.text = team.name[i];
    }


    void Update()
    {

    }


    public void left()
    {
        // Stepping left from 0 wraps to 7, and stepping right from 7 wraps to 0.
        if (i == 0)
        {
            i = 7;
            speed.value = team.Speed[i];
            control.value = team.control[i];
            strong.value = team.strong[i];
        }
        else
        {
            i--;
            speed.value = team.Speed[i];
            control.value = team.control[i];
            strong.value = team.strong[i];
        }
        logo1.sprite = logo[i];
        teamName.text = team.name[i];
    }


    public void right()
    {

        if (i == 7)
        {
            i = 0;
            speed.value = team.Speed[i];
            control.value = team.control[i];
            strong.value = team.strong[i];
        }

        else
        {
            i++;
            speed.value = team.Speed[i];
            control.value = team.control[i];
            strong.value = team.strong[i];
        }
        logo1.sprite = logo[i];
        teamName.text = team.name[i];
    }

    public void selectTeam()
    {
        // Only the index is stored; mapManagerScript reads it back to pick the name and clothes.
        PlayerPrefs.SetInt("team", i);
    }
}
