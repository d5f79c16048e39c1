using UnityEngine;

public class mapManagement : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void map1()
    {
        // Read by mapManagerScript.Awake, where 1 shows map1 and any other value shows map2.
        PlayerPrefs.SetInt("map", 1);
    }

    public void map2()
    {
        PlayerPrefs.SetInt("map", 2);
    }
}
