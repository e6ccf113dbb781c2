using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Race referee, found by name as "GameManager": starts the race, pauses it, and ends it when the
/// player reaches the track's length, saving the player's place for the result screen.
/// </summary>
public class GameManager : MonoBehaviour {

    public PlayerController playerController;
    public bool isRaceStarted;
    public bool isGamePaused;

    private float racePathLenght;

    // Use this for initialization
    void Start () {
        racePathLenght = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathLenght;
    }

    // Update is called once per frame
    void Update () {
        // MapController places the racers in its Start, so they stand ready by the first frame.
        isRaceStarted = true;

        if (playerController.transform.position.x >= racePathLenght && !playerController.isAfterRaceFinishedProcessesComplete)
        {
            playerController.isAfterRaceFinishedProcessesComplete = true;
            playerController.isRaceFinished = true;
            // Every opponent that crossed first pushes the player one place down.
            LocalVariables.SetLocalVariable(LocalVariables.GeneralLocalVariableList.PlayerOrder.ToString(), playerController.howManyOpponentsFinishedBeforePlayer + 1);
            SceneManager.LoadScene("GameOver");
        }
    }

    public void PauseButtonPressed()
    {
        isGamePaused = !isGamePaused;
    }
}
