/*
 * Drives one computer-controlled racer. Each frame it moves the opponent along the x axis,
 * simulates answering questions on a timer, and raises its speed and animation rate for a while
 * after a simulated correct answer. OpponentManager adds this component and calls
 * SetOpponentVariables at once, so Start, which Unity runs later, can draw the first response time
 * from the configured range. Update cycles on its own unpaused clock, currentTime: wait
 * questionAnswerTime after the question appears, roll for correctness and apply any bonus, then
 * after opponentQuestionEffectTime remove the bonus and begin the next question. Reaching
 * racePathLenght stops the opponent and notifies the Receiver object once.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpponentController : MonoBehaviour {

    //opponent variables
    private float racePathLenght;
    /// <summary>
    /// Seconds of unpaused, started race time counted by this opponent; all question timing
    /// compares against it, so pauses do not advance the cycle.
    /// </summary>
    private float currentTime;
    private float opponentResponceTime;
    private float opponentMinResponseTime;
    private float opponentMaxResponseTime;
    /// <summary>
    /// Value from which CheckIfAnsweredCorretly picks the odds of a correct answer, in bands of 5.
    /// </summary>
    private int opponentIntelligence;
    private float opponentDefaultSpeed;
    private int opponentQuestionDifficulty;
    private float opponentQuestionEffectTime;
    private float opponentMinBonusSpeed;
    private float opponentMaxBonusSpeed;
    /// <summary>
    /// Bonus added for the current correct answer; kept so exactly the same amount is subtracted
    /// when the effect ends.
    /// </summary>
    private float opponentCalculatedBonusSpeed;
    public Animator mountAnimator;
    public Animator riderAnimator;
    
    //other variables
    private GameManager gameManager;
    /// <summary>
    /// True from the simulated answer until its effect window expires; it blocks a second answer to
    /// the same question.
    /// </summary>
    private bool isQuestionAnswered;
    private float timeAfterPlayerAnswered;
    /// <summary>
    /// True while a question waits to be answered; cleared on answering so the answer branch fires
    /// once per question.
    /// </summary>
    private bool isNewQuestionGenerated;
    private float questionAnswerTime;
    private int isQuestionAnsweredTrueRandomNumber;
    private bool isQuestionAnsweredTrue;
    /// <summary>
    /// currentTime at which the current question began; it starts at 0, so the first answer comes
    /// questionAnswerTime seconds into the race.
    /// </summary>
    private float newQuestionAppearedTime;
    private bool isRaceFinished; 
    /// <summary>
    /// Guards the finish block so the Receiver is notified only once.
    /// </summary>
    private bool isAfterRaceFinishedProcessesComplete;
    private bool isAnimationsStartedForTheFirstTime; //added for fix of first animation issue
    /// <summary>
    /// Response time that maps to the minimum bonus; longer response times are clamped to it.
    /// </summary>
    private float preDefinedMaxResponseTime = 5f;
    
    // Use this for initialization
    void Start () {
        // GameObject.Find needs an object named GameManager in the scene.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        racePathLenght = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathLenght;
        mountAnimator = gameObject.GetComponent<Animator>();
        riderAnimator = gameObject.transform.GetChild(0).GetComponentInChildren<Animator>();
        // Animators stay frozen until Update sees the race start.
        StopAnimations();
        isNewQuestionGenerated = true;
        // The min and max were set by SetOpponentVariables, which runs before Start.
        opponentResponceTime = Random.Range(opponentMinResponseTime, opponentMaxResponseTime);
        questionAnswerTime = opponentResponceTime;
    }
	
	// Update is called once per frame
	void Update () {
        // Runs on the first frame the race is started; the flag keeps PlayAnimations from
        // restarting the clips every frame.
        if (gameManager.isRaceStarted && !isAnimationsStartedForTheFirstTime)
        {
            isAnimationsStartedForTheFirstTime = true;
            PlayAnimations();
        }
        // The finish check runs even while paused or before the start, and only once per opponent.
        if (gameObject.transform.position.x >= racePathLenght && !isAfterRaceFinishedProcessesComplete)
        {
            isAfterRaceFinishedProcessesComplete = true;
            isRaceFinished = true;
            // Notifies the object tagged "Receiver", which PlayerController gives to its own
            // object, so it can count opponents that finished first.
            GameObject.FindGameObjectWithTag("Receiver").SendMessage("OpponentFinished");
            StopAnimations();
        }
        // Movement and the question cycle advance only while the race is started and unpaused;
        // pausing also freezes currentTime.
        if (!isRaceFinished && !gameManager.isGamePaused && gameManager.isRaceStarted)
        {
            currentTime += Time.deltaTime;
            moveOpponent();
            // End of the answer's effect window: after opponentQuestionEffectTime seconds, remove
            // any bonus and start a new question. Wrong answers also wait out this window.
            if (isQuestionAnswered && timeAfterPlayerAnswered + opponentQuestionEffectTime < currentTime)
            {
                if (isQuestionAnsweredTrue)
                {
                    // Subtracting the same opponentCalculatedBonusSpeed restores the base speed
                    // and animation rate.
                    opponentDefaultSpeed -= opponentCalculatedBonusSpeed;
                    DeaccelerateAnimations(opponentCalculatedBonusSpeed * 10f);
                }
                // Reset here because CheckIfAnsweredCorretly only ever sets the flag to true.
                isQuestionAnsweredTrue = false;
                isQuestionAnswered = false;
                newQuestionAppearedTime = currentTime;
                isNewQuestionGenerated = true;

                // Each question gets a fresh response time in the rider's min to max range.
                opponentResponceTime = Random.Range(opponentMinResponseTime, opponentMaxResponseTime);
                questionAnswerTime = opponentResponceTime;
            }

            // Answer phase: once questionAnswerTime has passed since the question appeared, answer
            // exactly once.
            if ((newQuestionAppearedTime + questionAnswerTime < currentTime && !isQuestionAnswered && isNewQuestionGenerated))
            {
                isNewQuestionGenerated = false;
                isQuestionAnswered = true;
                // Starts the effect window that the block above checks.
                timeAfterPlayerAnswered = currentTime;
                CheckIfAnsweredCorretly();

                if (isQuestionAnsweredTrue)
                {
                    // Clamping keeps the bonus from dropping below opponentMinBonusSpeed for slow
                    // answers.
                    if (questionAnswerTime > preDefinedMaxResponseTime)
                    {
                        questionAnswerTime = preDefinedMaxResponseTime;
                    }

                    // Linear bonus: 0 s gives opponentMaxBonusSpeed and 5 s gives
                    // opponentMinBonusSpeed. E.g. a default speed of 0.1 gives min 0.02 and max
                    // 0.05, and a 2 s answer gives 0.05 - 2*0.03/5 = 0.038.
                    opponentCalculatedBonusSpeed = opponentMaxBonusSpeed - (questionAnswerTime * (opponentMaxBonusSpeed - opponentMinBonusSpeed)/preDefinedMaxResponseTime);
                    opponentDefaultSpeed += opponentCalculatedBonusSpeed;
                    // Animation speed rises by ten times the speed bonus, e.g. 0.038 becomes
                    // +0.38.
                    AccelerateAnimations(opponentCalculatedBonusSpeed * 10f);
                }
            }
           
        }
	
	}

   

    //called from OpponentManager
    public void SetOpponentVariables(float minResponseTime, float maxResponseTime, int intelligence, float defaultSpeed, int questionDifficulty, float questionEffectTime)
    {
        // Stores the rider's and mount's tuning values. The bonus bounds are 20% and 50% of the
        // default speed, e.g. 0.1 gives 0.02 to 0.05. The response time drawn here is drawn again
        // in Start.
        opponentMinResponseTime = minResponseTime;
        opponentMaxResponseTime = maxResponseTime;
        opponentResponceTime = Random.Range(opponentMinResponseTime, opponentMaxResponseTime);
        opponentIntelligence = intelligence;
        opponentDefaultSpeed = defaultSpeed;
        opponentQuestionDifficulty = questionDifficulty;
        opponentQuestionEffectTime = questionEffectTime;
        opponentMinBonusSpeed = opponentDefaultSpeed * 0.2f;
        opponentMaxBonusSpeed = opponentDefaultSpeed * 0.5f;
    }
    
    /// <summary>
    /// Moves by opponentDefaultSpeed units each frame; the step is not multiplied by
    /// Time.deltaTime, so the speed is per frame.
    /// </summary>
    private void moveOpponent()
    {
        gameObject.transform.position += new Vector3(opponentDefaultSpeed, 0f, 0f);
    }

    /// <summary>
    /// Rolls an integer from 0 to 19, because Random.Range excludes the upper int bound. The answer
    /// is correct when the roll exceeds a threshold that rises by one for each 5-point drop in
    /// intelligence, and a threshold t passes 19 - t of 20 values. At 95 or more the test is &gt;1,
    /// which passes 18 of 20; 50 to 54 needs &gt;10, 9 of 20; 10 to 14 needs &gt;18, 1 of 20. Below
    /// 10 the test is &gt;19, which no roll passes.
    /// </summary>
    private void CheckIfAnsweredCorretly()
    {
        if (opponentIntelligence >= 95)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 1)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 90)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 2)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 85)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 3)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 80)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 4)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 75)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 5)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 70)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 6)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 65)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 7)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 60)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 8)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 55)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 9)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 50)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 10)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 45)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 11)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 40)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 12)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 35)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 13)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 30)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 14)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 25)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 15)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 20)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 16)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 15)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 17)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 10)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 18)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else if (opponentIntelligence >= 5)
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 19)
            {
                isQuestionAnsweredTrue = true;
            }
        }
        else
        {
            isQuestionAnsweredTrueRandomNumber = Random.Range(0, 20);
            if (isQuestionAnsweredTrueRandomNumber > 19)
            {
                isQuestionAnsweredTrue = true;
            }
        }
    }

    /// <summary>
    /// Resets both animators to normal speed and restarts their clips; bonuses added later stack on
    /// top of 1.
    /// </summary>
    private void PlayAnimations()
    {
        mountAnimator.speed = 1f;
        riderAnimator.speed = 1f;
        mountAnimator.Play("MountAnim");
        riderAnimator.Play("RiderAnim");
    }

    /// <summary>
    /// Speed 0 freezes both clips in place.
    /// </summary>
    private void StopAnimations()
    {
        mountAnimator.speed = 0f;
        riderAnimator.speed = 0f;
    }

    /// <summary>
    /// Adds to both animators' current speed; Update passes ten times the speed bonus and later
    /// undoes it with the same value through DeaccelerateAnimations.
    /// </summary>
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
