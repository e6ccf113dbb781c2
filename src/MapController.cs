/*
 * Draws a minimap of the race and shows the player's rank. Start reads the selected path's length,
 * derives a scale from world x to screen pixels and has PlayerController and OpponentManager place
 * the racers. Update waits until SetOpponentVariables has found the opponents and their map points
 * by name; after that it moves each map point to its racer's scaled x every frame and recounts the
 * player's rank.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapController : MonoBehaviour {

    public RectTransform RaceLine;
    public RectTransform playerPoint;
    public GameObject player;
    public Text raceOrderText;
    public RectTransform opponent1Point;
    public RectTransform opponent2Point;
    public RectTransform opponent3Point;
    public RectTransform opponent4Point;
    public GameObject opponent1;
    public GameObject opponent2;
    public GameObject opponent3;
    public GameObject opponent4;
    
    private float racePathLenght;
    private float screenPointToRacePathRate;
    private float screenLeftPoint;
    private bool isOpponentVariablesSet;
    /// <summary>
    /// Starts at 5, last of five racers, and is reset to 5 after each count.
    /// </summary>
    private float playerOrder = 5;

    void Start()
    {
        racePathLenght = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathLenght;
        // Screen x of the world origin, subtracted from each scaled position.
        screenLeftPoint = Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)).x;
        // Pixels per world unit: a 1080-pixel screen and a path length of 540 give 2, so a racer
        // at local x 100 maps to 200 minus screenLeftPoint.
        screenPointToRacePathRate = Screen.width / racePathLenght;
        // Places the racers: the player where it stands, the opponents in lanes below it.
        player.GetComponent<PlayerController>().PlayerInstantiationProcess(player.transform.position);
        GetComponent<OpponentManager>().OpponentInstantiationProcess(player.transform.position, 4f);
    }

    void Update()
    {

        // Keeps the opponent fields unused until SetOpponentVariables has filled them.
        if (isOpponentVariablesSet)
        {
            playerPoint.localPosition = new Vector3(screenPointToRacePathRate * player.transform.localPosition.x - screenLeftPoint, player.transform.localPosition.y, player.transform.localPosition.z);
            opponent1Point.localPosition = new Vector3(screenPointToRacePathRate * opponent1.transform.localPosition.x - screenLeftPoint, opponent1.transform.localPosition.y, opponent1.transform.localPosition.z);
            opponent2Point.localPosition = new Vector3(screenPointToRacePathRate * opponent2.transform.localPosition.x - screenLeftPoint, opponent2.transform.localPosition.y, opponent2.transform.localPosition.z);
            opponent3Point.localPosition = new Vector3(screenPointToRacePathRate * opponent3.transform.localPosition.x - screenLeftPoint, opponent3.transform.localPosition.y, opponent3.transform.localPosition.z);
            opponent4Point.localPosition = new Vector3(screenPointToRacePathRate * opponent4.transform.localPosition.x - screenLeftPoint, opponent4.transform.localPosition.y, opponent4.transform.localPosition.z);
            CheckPlayerOrder();
        }
    }

    /// <summary>
    /// Lookups use exact object names, so all four opponents and points must already exist in the
    /// scene when this runs.
    /// </summary>
    public void SetOpponentVariables()
    {
        opponent1Point = GameObject.Find("OpponentPoint1").GetComponent<RectTransform>();
        opponent2Point = GameObject.Find("OpponentPoint2").GetComponent<RectTransform>();
        opponent3Point = GameObject.Find("OpponentPoint3").GetComponent<RectTransform>();
        opponent4Point = GameObject.Find("OpponentPoint4").GetComponent<RectTransform>();

        opponent1 = GameObject.Find("Opponent1");
        opponent2 = GameObject.Find("Opponent2");
        opponent3 = GameObject.Find("Opponent3");
        opponent4 = GameObject.Find("Opponent4");

        isOpponentVariablesSet = true;
    }

    /// <summary>
    /// Subtracts one from 5 for each opponent whose world x is strictly less than the player's;
    /// ahead of three shows 2 / 5, and a tie does not count.
    /// </summary>
    public void CheckPlayerOrder()
    {
        
        if (player.transform.position.x > (opponent1.transform.position.x))
        {
            playerOrder--;
        }
        if (player.transform.position.x > (opponent2.transform.position.x))
        {
            playerOrder--;
        }
        if (player.transform.position.x > (opponent3.transform.position.x))
        {
            playerOrder--;
        }
        if (player.transform.position.x > (opponent4.transform.position.x))
        {
            playerOrder--;
        }

        raceOrderText.text = playerOrder.ToString() + " / 5";
        // Reset so the next frame counts again from last place.
        playerOrder = 5;

    }

}
