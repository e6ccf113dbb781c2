/*
 * Spawns the race's opponents. For each index it picks a mount prefab and a rider prefab by the
 * class names listed for the selected race path, stacks the opponents below the start position,
 * attaches an OpponentController and passes it that rider's and mount's stats. Prefabs are loaded
 * from Resources in Awake and searched during spawning. After the loop,
 * MapController.SetOpponentVariables is called.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System;

public class OpponentManager : MonoBehaviour {

    public GameObject opponentHorse;
    public GameObject opponentRider;
    public MapController mapController;
    private GameObject[] mountPrefabs;
    private GameObject[] riderPrefabs;
    private string currentOppMountClass;
    private string currentOppRiderClass;
    private GameObject createdOpponent;
    private GameObject createdRider;
    /// <summary>
    /// Number of opponents spawned; the selected race path must list at least this many mounts and
    /// riders.
    /// </summary>
    private int opponentCount = 4;

    void Awake()
    {
        mountPrefabs = Resources.LoadAll("HorsePrefabs", typeof(GameObject)).Cast<GameObject>().ToArray();
        riderPrefabs = Resources.LoadAll("RiderPrefabs", typeof(GameObject)).Cast<GameObject>().ToArray();
    }

    //called from MapController
    public void OpponentInstantiationProcess(Vector3 startingPos, float totalDistanceToOrderOpponents)
    {
        // Vertical spacing per opponent, e.g. a distance of 8 gives steps of 2, placing opponents
        // at y-2, y-4, y-6 and y-8.
        float yDimensionStep = totalDistanceToOrderOpponents / opponentCount;
        for (int i = 0; i < opponentCount; i++)
        {

            currentOppMountClass = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathMounts[i].MountClass;
            // Picks the prefab named "Horse" plus the class. If none matches, opponentHorse keeps
            // its previous value; if several match, the last one wins.
            foreach (GameObject currentHorse in mountPrefabs)
            {
                if (currentHorse.name.Equals("Horse" + currentOppMountClass))
                {
                    opponentHorse = currentHorse;
                }
            }

            // Besides the vertical step, each opponent shifts 0.2 further along z per index.
            createdOpponent = Instantiate(opponentHorse, new Vector3(startingPos.x, startingPos.y - (i + 1) * yDimensionStep, startingPos.z - (i + 1) * 0.2f), Quaternion.identity);
            createdOpponent.name = "Opponent" + (i + 1).ToString();
            // Added before SetOpponentVariables below, and its Start runs later, so Start sees the
            // configured response range.
            createdOpponent.AddComponent<OpponentController>();

            currentOppRiderClass = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRiders[i].RiderClass;
            // Same lookup rule as for mounts: the last rider prefab whose name matches wins, and
            // with no match the previous value stays.
            foreach (GameObject currentRider in riderPrefabs)
            {
                if (currentRider.name.Equals("Rider" + currentOppRiderClass))
                {
                    opponentRider = currentRider;
                }
            }
            createdRider = Instantiate(opponentRider);
            createdRider.name = "Jockey";
            // The rider is parented under the opponent at local z -0.1, the same offset the
            // player's rider uses.
            createdRider.transform.parent = createdOpponent.transform;
            createdRider.transform.localPosition = new Vector3(0f, 0f, 0f);
            createdRider.transform.localPosition += new Vector3(0f, 0f, -0.1f);

            //set each opponent behavior
            createdOpponent.GetComponent<OpponentController>().SetOpponentVariables(RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRiders[i].RiderMinQuestionResponseTime, RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRiders[i].RiderMaxQuestionResponseTime,
                                                                                    RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRiders[i].RiderIntelligence, RacePathList.racePathList[RacePathList.selectedRacePath].RacePathMounts[i].MountDefaultSpeed,
                                                                                    RacePathList.racePathList[RacePathList.selectedRacePath].RacePathMounts[i].MountQuestionDifficulty, RacePathList.racePathList[RacePathList.selectedRacePath].RacePathMounts[i].MountQuestionEffectTime);
        }
        // Called once, after all opponents have been created and configured.
        mapController.SetOpponentVariables();
    }
}
