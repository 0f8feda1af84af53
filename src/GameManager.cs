/*
 * Keeps the two score counters that Ball increments and copies them into two UI Text labels every
 * frame. Awake sets both to zero before play begins.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public int points;
    public int points2;
    public Font font;
    public Text s;
    public Text s2;
    public GameObject ball;
    public GameObject paddle1;
    public GameObject goal1;
    public GameObject paddle2;
    public GameObject goal2;
    public bool Scored;
    public bool Scored2;


    void Awake()
    {
        points = 0;
        points2 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        s.text = points.ToString();
        s2.text = points2.ToString();
    }
}
