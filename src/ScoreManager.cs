/*
 * Runs once when this component starts. It counts finished games in PlayerPrefs, shows an
 * advertisement, then turns the saved finishing place into a gold reward and, for first place, an
 * unlock. On every third counted game one of two in-scene ad objects is activated at random; on
 * all other games CustomStanAdsManager.ShowInterstitial is called instead. The place stored under
 * PlayerOrder picks a label from LanguageSetter.langDictionary and, for places 1 to 3, the
 * matching reward of the race path at RacePathList.selectedRacePath. The sum is saved back to
 * CurrentGold and shown in three text fields, and two button handlers load other scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreManager : MonoBehaviour
{
    // Public References
    public GameObject flappyDandyAd;
    public GameObject ultrabasketAd;
    public Text orderLabel;
    public Text currentGoldText;
    public Text gainedGoldText;
    public Text finalGoldText;

    // Private References
    private int playerOrder;
    private int currentGold;
    private int gainedGold;
    private int finalGold;
    private int gameOverCount;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so the first counted game stores 1. The count is
        // saved before any ad logic runs.
        gameOverCount = PlayerPrefs.GetInt("GameOverCount");
        gameOverCount++;
        PlayerPrefs.SetInt("GameOverCount", gameOverCount);
        // Counts 3, 6, 9 and so on take this branch; counts such as 1, 2, 4 and 5 call the
        // interstitial instead.
        if ((gameOverCount % 3) == 0) // First Ad will be shown at 3th game.
        {
            // The int overload of Random.Range excludes its upper bound, so this yields 0 or 1,
            // one value for each case below.
            int randomAdNumber = Random.Range(0, 2);
            switch (randomAdNumber)
            {
                case 0: // Show ultrabasket
                        ultrabasketAd.SetActive(true);
                    break;
                case 1: // Show flappy dandy
                    flappyDandyAd.SetActive(true);
                    break;
            }
        }
        else
        {
            CustomStanAdsManager.ShowInterstitial();
        }
        currentGold = PlayerPrefs.GetInt("CurrentGold");
        playerOrder = PlayerPrefs.GetInt("PlayerOrder");
        // A place outside 1 to 5, including 0 from a missing key, matches no case. The label keeps
        // its text and gainedGold keeps its default of 0, so the saved gold is unchanged.
        switch (playerOrder)
        {
            case 1: // First Place
                // The label is replaced only when the key exists; a missing entry leaves its
                // previous text.
                if (LanguageSetter.langDictionary.ContainsKey("Player First Info"))
                {
                    orderLabel.text = LanguageSetter.langDictionary["Player First Info"];
                }
                gainedGold = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRewardForFirst;
                // Unlocks the next path only when one exists. With selectedRacePath 0 and three
                // paths, 1 < 3, so IsRacePath1Unlocked is set to 1; on the last path nothing is
                // written.
                if (RacePathList.selectedRacePath+1 < RacePathList.racePathList.Count)
                {
                    PlayerPrefs.SetInt("IsRacePath" + (RacePathList.selectedRacePath + 1) + "Unlocked",1);
                }
                break;
            case 2: // Second Place
                if (LanguageSetter.langDictionary.ContainsKey("Player Second Info"))
                {
                    orderLabel.text = LanguageSetter.langDictionary["Player Second Info"];
                }
                gainedGold = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRewardForSecond;
                break;
            case 3: // Third Place
                if (LanguageSetter.langDictionary.ContainsKey("Player Third Info"))
                {
                    orderLabel.text = LanguageSetter.langDictionary["Player Third Info"];
                }
                gainedGold = RacePathList.racePathList[RacePathList.selectedRacePath].RacePathRewardForThird;
                break;
            case 4: // Fourth Place
                if (LanguageSetter.langDictionary.ContainsKey("Player Fourth Info"))
                {
                    orderLabel.text = LanguageSetter.langDictionary["Player Fourth Info"];
                }
                // Fourth and fifth place earn nothing but still show their label.
                gainedGold = 0;
                break;
            case 5: // Fifth Place
                if (LanguageSetter.langDictionary.ContainsKey("Player Fifth Info"))
                {
                    orderLabel.text = LanguageSetter.langDictionary["Player Fifth Info"];
                }
                gainedGold = 0;
                break;
        }
        // Example: with 120 saved gold and a second-place reward of 50, finalGold is 170, and that
        // value is saved at once.
        finalGold = currentGold + gainedGold;
        PlayerPrefs.SetInt("CurrentGold", finalGold);
        // Shows the amounts before, gained and after the reward.
        currentGoldText.text = currentGold.ToString();
        gainedGoldText.text = gainedGold.ToString();
        finalGoldText.text = finalGold.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }

    // Manage MainMenu Button
    public void MainMenuButton()
    {
        // Single mode unloads the currently loaded scenes before showing the new one.
        SceneManager.LoadScene("MainMenu", LoadSceneMode.Single);
    }

    // Manage Race Button
    public void RaceButton()
    {
        SceneManager.LoadScene("Race", LoadSceneMode.Single);
    }
}
