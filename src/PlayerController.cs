/*
 * Runs the human player's racer: PlayerInstantiationProcess builds the chosen mount with a rider,
 * and Update moves it each frame and shows questions. Answer results arrive through
 * GetIsQuestionAnsweredCorrectly and GetAnswerResponseTime, in that order, because the second
 * calls ProcessMovement, which reads the stored correctness to decide on a speed bonus. After
 * selectedMountQuestionEffectTime the bonus is removed and a new question is generated. It also
 * counts OpponentFinished messages that opponents send to the object it tags Receiver.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

/*PlayerController class;
* 
* Responsible for initializing player variables. 
* Generates question with corresponding difficulty
* Question difficulty is choosed by player's horse
* Selected horse is loaded with player's choice
* Handles behaviour of the player object
* 
* */

public class PlayerController : MonoBehaviour {

    //player gameobjects
    public GameObject playerMount;
    public GameObject playerRider;
    public QuestionManager questionManager;

    //player details
    public GameObject questionPanel;

    //horse variables that will use during race begin
    //selected horse main details
    public int selectedMount;
    public float selectedMountDefaultSpeed;
    public int selectedMountQuestionDifficulty;
    public float selectedMountQuestionEffectTime;
    public float selectedMountMinBonusSpeed;
    public float selectedMountMaxBonusSpeed;
    /// <summary>
    /// Bonus from the latest correct answer, subtracted unchanged when its effect ends.
    /// </summary>
    public float selectedMountBonusSpeed; 
    public string selectedMountClass;
    public Animator mountAnimator;
    public Animator riderAnimator;
    
    //other variables
    private GameManager gameManager;
    private int currentQuestionDifficulty;
    private bool doesUserAnsweredcurrentQuestionCorrectly;
    private bool isQuestionAnswered;
    private float responseTimeForCurrentQuestion;
    private GameObject[] mountPrefabs;
    /// <summary>
    /// Seconds of unpaused, started race time; the effect window is measured against it.
    /// </summary>
    private float currentTime;
    private float timeAfterPlayerAnsweredCorrectly;
    /// <summary>
    /// Incremented for each OpponentFinished message received.
    /// </summary>
    public int howManyOpponentsFinishedBeforePlayer;
    public bool isRaceFinished;
    public bool isAfterRaceFinishedProcessesComplete;
    private bool isAnimationsStartedForTheFirstTime; //added for fix of first animation issue
    private float preDefinedMaxResponseTime = 5f;

    
    
    // Use this for initialization
    void Start () {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // PlayerInstantiationProcess searches this array, so Start must run before it.
        mountPrefabs = Resources.LoadAll("HorsePrefabs", typeof(GameObject)).Cast<GameObject>().ToArray();
    }
	
	// Update is called once per frame
	void Update () {
        // First race frame only: starts the animations and generates the first question; later
        // questions come from the effect-window block below.
        if (gameManager.isRaceStarted && !isAnimationsStartedForTheFirstTime)
        {
            isAnimationsStartedForTheFirstTime = true;
            PlayAnimations();
            questionManager.GenerateQuestion(selectedMountQuestionDifficulty);
        }
        
        if (!isRaceFinished && !gameManager.isGamePaused && gameManager.isRaceStarted)
        {
            currentTime += Time.deltaTime;
            movePlayer();
            // Once the effect time after an answer has passed, for wrong answers too, remove any
            // bonus, generate a new question and show the panel again.
            if (isQuestionAnswered && timeAfterPlayerAnsweredCorrectly + selectedMountQuestionEffectTime < currentTime)
            {
                if (doesUserAnsweredcurrentQuestionCorrectly)
                {
                    // Removing the same bonus restores the base speed and animation rate.
                    selectedMountDefaultSpeed -= selectedMountBonusSpeed;
                    DeaccelerateAnimations(selectedMountBonusSpeed * 10f);
                    doesUserAnsweredcurrentQuestionCorrectly = false;
                }
                isQuestionAnswered = false;
                questionManager.GenerateQuestion(selectedMountQuestionDifficulty);
                questionPanel.SetActive(true);
            }  
        }
    }

    //called from MapController
    public void PlayerInstantiationProcess(Vector3 startingPos)
    {
        //find and create player's horse
        selectedMount = PlayerPrefs.GetInt("SelectedMount");

        // PlayerPrefs.GetInt returns 0 when SelectedMount is unset, so mountList entry 0 is used
        // in that case.
        selectedMountClass = MountList.mountList[selectedMount].MountClass;

        // If no prefab is named "Horse" plus the class, playerMount keeps its previous value.
        foreach (GameObject currentMount in mountPrefabs)
        {
            if (currentMount.name.Equals("Horse" + selectedMountClass))
            {
                playerMount = Instantiate(currentMount, startingPos, Quaternion.identity);
            }
        }
        playerMount.transform.parent = gameObject.transform;
        // The "Receiver" tag lets OpponentController find this object, which holds
        // OpponentFinished, and send it there.
        gameObject.tag = "Receiver";

        // The player's rider is always the RiderHB prefab, parented to the mount at local z -0.1.
        playerRider = Instantiate(Resources.Load("RiderPrefabs/RiderHB") as GameObject, startingPos, Quaternion.identity);
        playerRider.transform.parent = playerMount.transform;
        playerRider.name = "Jockey";
        playerRider.transform.localPosition = new Vector3(0f, 0f, 0f);
        playerRider.transform.localPosition += new Vector3(0f, 0f, -0.1f);

        //selected horse main details
        selectedMountDefaultSpeed = MountList.mountList[selectedMount].MountDefaultSpeed;
        selectedMountQuestionDifficulty = MountList.mountList[selectedMount].MountQuestionDifficulty;
        selectedMountQuestionEffectTime = MountList.mountList[selectedMount].MountQuestionEffectTime;
        // Bonus bounds are 20% and 50% of the base speed.
        selectedMountMinBonusSpeed = selectedMountDefaultSpeed * 0.2f;
        selectedMountMaxBonusSpeed = selectedMountDefaultSpeed * 0.5f;
        mountAnimator = GetComponentInChildren<Animator>();
        // The rider is parented to playerMount, so this lookup expects the mount to be this
        // object's child at index 1.
        riderAnimator = gameObject.transform.GetChild(1).FindChild("Jockey").GetComponent<Animator>();
        // Frozen until Update sees the race start.
        StopAnimations();
    }

    
    /* ProcessMovement method;
     * should take player's speed, and speed bonus then calculate player's speed based on questionAnswerTime.
     * if the question is wrong, speed will be default
     */
    public void ProcessMovement()
    {
        // Marks the question answered, hides the panel and starts the effect window whether or not
        // the answer was right; only a correct answer adds speed.
        isQuestionAnswered = true;
        questionPanel.SetActive(false);
        timeAfterPlayerAnsweredCorrectly = currentTime;

        if (doesUserAnsweredcurrentQuestionCorrectly)
        {
            // Clamping keeps answers slower than 5 s at the minimum bonus instead of going lower.
            if (responseTimeForCurrentQuestion > preDefinedMaxResponseTime)
            {
                responseTimeForCurrentQuestion = preDefinedMaxResponseTime;
            }
                 
            // E.g. a base speed of 0.2 gives min 0.04 and max 0.1; a 1 s answer gives 0.1 -
            // 1*0.06/5 = 0.088, and animation speed rises by 0.88.
            selectedMountBonusSpeed = selectedMountMaxBonusSpeed - (responseTimeForCurrentQuestion * (selectedMountMaxBonusSpeed - selectedMountMinBonusSpeed)/preDefinedMaxResponseTime);
            selectedMountDefaultSpeed += selectedMountBonusSpeed;
            AccelerateAnimations(selectedMountBonusSpeed * 10f);
        }
    }
    
    public void GetQuestionDifficulty(int questionDifficulty)
    {
        currentQuestionDifficulty = questionDifficulty;
    }

    public void GetIsQuestionAnsweredCorrectly(bool isAnsweredCorrectly)
    {
        doesUserAnsweredcurrentQuestionCorrectly = isAnsweredCorrectly;
    }

    /// <summary>
    /// Triggers ProcessMovement, so correctness must already have been delivered through
    /// GetIsQuestionAnsweredCorrectly.
    /// </summary>
    public void GetAnswerResponseTime(float responseTime)
    {
        responseTimeForCurrentQuestion = responseTime;
        ProcessMovement();
    }

    public void PlayAnimations()
    {
        mountAnimator.speed = 1f;
        riderAnimator.speed = 1f;
        mountAnimator.Play("MountAnim");
        riderAnimator.Play("RiderAnim");
    }

    public void StopAnimations()
    {
        mountAnimator.speed = 0f;
        riderAnimator.speed = 0f;
    }

    private void movePlayer()
    {
        // Moves by the speed value each frame, without Time.deltaTime scaling.
        gameObject.transform.position += new Vector3(selectedMountDefaultSpeed, 0f, 0f);
    }

    /// <summary>
    /// Invoked through SendMessage by each opponent when it crosses racePathLenght.
    /// </summary>
    public void OpponentFinished()
    {
        howManyOpponentsFinishedBeforePlayer++;
    }

    private void AccelerateAnimations(float accRate)
    {
        mountAnimator.speed += accRate;
        riderAnimator.speed += accRate;
    }

    private void DeaccelerateAnimations(float deaccRate)
    {
        mountAnimator.speed -= deaccRate;
        riderAnimator.speed -= deaccRate;
    }
}
