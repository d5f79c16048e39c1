/*
 * Asset holding per-team stats and names as parallel arrays indexed by team.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Data", menuName = "player")]
public class TeamStat : ScriptableObject
{
    public float[] strong;
    public float[] control;
    public float[] Speed;
    public string[] name;


    void Start()
    {

    }

    void Update()
    {

    }
}
