/*
 * Sets up a match scene on Awake. It activates the map chosen by the saved "map" key, dresses five
 * player models in the saved team's clothes, and picks a different random team for five opponents.
 * Pause and resume work through the time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapManagerScript : MonoBehaviour
{

    public GameObject map1;
    public GameObject map2;
    public GameObject[] myPlayer; // GameObject[0] = player1; GameObject[1] = player2; ...
    public GameObject[] opponentPlayer;
    public TeamStat obj;           // object
    public Material[] colthes; // cloth textures for players
    private int i;
    private int opponentIndex;
    public Text myTeam;        // text
    public Text oppentTeam;        // text

    void Awake()
    {
        i = 0;
        // Any value other than 1, including the default 0 when no map was saved, activates the
        // second map.
        if (PlayerPrefs.GetInt("map") == 1)
        {
            map1.SetActive(true);
            map2.SetActive(false);
        }
        else
        {
            map2.SetActive(true);
            map1.SetActive(false);
        }
        // check for my player ** with change my player **
        i = PlayerPrefs.GetInt("team");
        // The saved team index selects both the name and the clothes material, so the name and
        // colthes arrays must share the same order.
        myTeam.text = obj.name[i];
        Debug.Log("i=" + i);
        myPlayer[0].GetComponent<SkinnedMeshRenderer>().material = colthes[i];
        myPlayer[1].GetComponent<SkinnedMeshRenderer>().material = colthes[i];
        myPlayer[2].GetComponent<SkinnedMeshRenderer>().material = colthes[i];
        myPlayer[3].GetComponent<SkinnedMeshRenderer>().material = colthes[i];
        myPlayer[4].GetComponent<SkinnedMeshRenderer>().material = colthes[i];


        // check for oppente player **if you want to chnage you can do **
        opponentIndex = Random.Range(0, 8);
        Debug.Log("i == " + i);
    
        
        Debug.Log("opponentIndex == " + opponentIndex);
        // Random.Range with ints excludes 8, giving 0..7; the draw repeats until it differs, so
        // for team 3 any draw of 3 is rolled again.
        while (opponentIndex == i)
        {
            opponentIndex = Random.Range(0, 8);
            Debug.Log("while opponentIndex == " + opponentIndex);
        }

        oppentTeam.text = obj.name[opponentIndex];
        opponentPlayer[0].GetComponent<SkinnedMeshRenderer>().material = colthes[opponentIndex];
        opponentPlayer[1].GetComponent<SkinnedMeshRenderer>().material = colthes[opponentIndex];
        opponentPlayer[2].GetComponent<SkinnedMeshRenderer>().material = colthes[opponentIndex];
        opponentPlayer[3].GetComponent<SkinnedMeshRenderer>().material = colthes[opponentIndex];
        opponentPlayer[4].GetComponent<SkinnedMeshRenderer>().material = colthes[opponentIndex];
    }

    public void PauseGame()
    {
        // A scale of 0 stops physics and scaled time, while Update keeps running.
        Time.timeScale = 0;
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;

    }

    public void sceneChnage()
    {
        // The time scale carries over scene loads, so it is reset to 1 before scene 0 is loaded.
        ResumeGame();
        Application.LoadLevel(0);
    }
}
