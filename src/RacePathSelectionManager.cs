/*
 * Drives the race path selection screen. Next and Previous buttons step through
 * RacePathList.racePathList with wrap-around. The current path's opponents and rewards are copied
 * into cached fields, then pushed into texts, fill bars and an icon. Each change of
 * currentRacePath must be followed by SetCurrentPathInfo and then UpdateUIElementsForPathInfos,
 * because the UI reads only the cached fields. Unlocks are stored per list index in PlayerPrefs
 * keys of the form IsRacePath{index}Unlocked. The chosen index is saved in SelectedRacePathNo, and
 * Start reopens the screen on it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class RacePathSelectionManager : MonoBehaviour 
{
    public Image racePathImage;
    public Text racePathName;
    public GameObject pathNotUnlockedPanel;

    public Text opp1Name;
    public Text opp2Name;
    public Text opp3Name;
    public Text opp4Name;

    public Image opponent1SpeedFullBg;
    public Image opponent2SpeedFullBg;
    public Image opponent3SpeedFullBg;
    public Image opponent4SpeedFullBg;

    public Image opponent1DifficultyFullBg;
    public Image opponent2DifficultyFullBg;
    public Image opponent3DifficultyFullBg;
    public Image opponent4DifficultyFullBg;

    public Image opponent1EffectTimeFullBg;
    public Image opponent2EffectTimeFullBg;
    public Image opponent3EffectTimeFullBg;
    public Image opponent4EffectTimeFullBg;

    public Text rewardForFirst;
    public Text rewardForSecond;
    public Text rewardForThird;

    //rackPath infos
    private int currentRacePathID;
    private string currentRacePathName;
    private int currentRacePathRewardForFirst;
    private int currentRacePathRewardForSecond;
    private int currentRacePathRewardForThird;

    //opponent1 infos
    string currentOpp1Name;
    float currentOpp1EffectTime;
    float currentOpp1Difficulty;
    float currentOpp1Speed;

    //opponent2 infos
    string currentOpp2Name;
    float currentOpp2EffectTime;
    float currentOpp2Difficulty;
    float currentOpp2Speed;

    //opponent3 infos
    string currentOpp3Name;
    float currentOpp3EffectTime;
    float currentOpp3Difficulty;
    float currentOpp3Speed;

    //opponent4 infos
    string currentOpp4Name;
    float currentOpp4EffectTime;
    float currentOpp4Difficulty;
    float currentOpp4Speed;

    /// <summary>
    /// A stat equal to one of these values fills its bar completely. Bars show the ratio of stat to
    /// maximum, and Image.fillAmount clamps to 0..1, so larger stats still show a full bar.
    /// </summary>
    float maxValForEffectTime = 4f;
    float maxValForDifficulty = 12f;
    float maxValForSpeed = 0.109f;

    /// <summary>
    /// Every sprite under Resources/Paths/Icons, searched by name on each UI refresh.
    /// </summary>
    Sprite[] racePathPrefabs;

    /// <summary>
    /// Highest valid index (Count − 1), not the count itself: with 16 paths it is 15.
    /// </summary>
    int racePathCount;
    int currentRacePath;
    int selectedRacePath;

    // Use this for initialization
    void Start () 
    {
        // Path 0 is marked unlocked on every start. PlayerPrefs.GetInt returns 0 for a missing
        // key, so any other path reads as locked until its key holds 1.
        PlayerPrefs.SetInt("IsRacePath0Unlocked", 1);

        racePathPrefabs = Resources.LoadAll("Paths/Icons", typeof(Sprite)).Cast<Sprite>().ToArray();
        racePathCount = RacePathList.racePathList.Count - 1;

        // On first launch the key is missing and GetInt yields 0. The saved index must be below
        // the list count, because SetCurrentPathInfo indexes the list directly.
        currentRacePath = PlayerPrefs.GetInt("SelectedRacePathNo");
        SetCurrentPathInfo();
        UpdateUIElementsForPathInfos();
    }

    public void NextButtonPressed()
    {
        // With 16 paths, Next from 15 gives 16, which exceeds racePathCount 15 and wraps to 0.
        currentRacePath += 1;

        if (currentRacePath > racePathCount)
        {
            currentRacePath = 0;
        }

        SetCurrentPathInfo();
        UpdateUIElementsForPathInfos();
    } 

    public void PreviousButtonPressed()
    {
        // Below 0 wraps to the last index, so Previous from 0 shows path 15 when there are 16.
        currentRacePath -= 1;

        if (currentRacePath < 0)
        {
            currentRacePath = racePathCount;
        }

        SetCurrentPathInfo();
        UpdateUIElementsForPathInfos();
    }

    public void HomeButtonPressed()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void RaceButton()
    {
        // On a locked path this does nothing; the locked panel is already showing from the last
        // refresh.
        if (CheckIfCurrentRacePathUnlocked())
        {
            selectedRacePath = currentRacePath;
            // The index goes into the static field, which lasts while the app runs, and into
            // PlayerPrefs, which persists so Start can reopen on it.
            RacePathList.selectedRacePath = selectedRacePath;
            PlayerPrefs.SetInt("SelectedRacePathNo", selectedRacePath);
            PlayerPrefs.SetString("SelectedRacePath", currentRacePathName);
            UpdateUIElementsForPathInfos();
            SceneManager.LoadScene("Race");
        }
    }

    public void GarageButton()
    {
        SceneManager.LoadScene("Garage");
    }

    /// <summary>
    /// Same saving steps as RaceButton but without the unlock check, then it loads RiderSelection
    /// instead of Race.
    /// </summary>
    public void AIRaceButton()
    {
        selectedRacePath = currentRacePath;
        RacePathList.selectedRacePath = selectedRacePath;
        PlayerPrefs.SetInt("SelectedRacePathNo", selectedRacePath);
        PlayerPrefs.SetString("SelectedRacePath", currentRacePathName);
        UpdateUIElementsForPathInfos();
        SceneManager.LoadScene("RiderSelection");
    }

    /// <summary>
    /// Reads the path at position currentRacePath. Opponent n takes its name from rider slot n−1
    /// and its three stats from mount slot n−1, so both arrays need four entries.
    /// </summary>
    void SetCurrentPathInfo()
    {
        currentRacePathID = RacePathList.racePathList[currentRacePath].RacePathID;
        currentRacePathName = RacePathList.racePathList[currentRacePath].RacePathName;

        currentOpp1Name = RacePathList.racePathList[currentRacePath].RacePathRiders[0].RiderName;
        currentOpp1EffectTime = RacePathList.racePathList[currentRacePath].RacePathMounts[0].MountQuestionEffectTime;
        currentOpp1Difficulty = RacePathList.racePathList[currentRacePath].RacePathMounts[0].MountQuestionDifficulty;
        currentOpp1Speed = RacePathList.racePathList[currentRacePath].RacePathMounts[0].MountDefaultSpeed;

        currentOpp2Name = RacePathList.racePathList[currentRacePath].RacePathRiders[1].RiderName;
        currentOpp2EffectTime = RacePathList.racePathList[currentRacePath].RacePathMounts[1].MountQuestionEffectTime;
        currentOpp2Difficulty = RacePathList.racePathList[currentRacePath].RacePathMounts[1].MountQuestionDifficulty;
        currentOpp2Speed = RacePathList.racePathList[currentRacePath].RacePathMounts[1].MountDefaultSpeed;

        currentOpp3Name = RacePathList.racePathList[currentRacePath].RacePathRiders[2].RiderName;
        currentOpp3EffectTime = RacePathList.racePathList[currentRacePath].RacePathMounts[2].MountQuestionEffectTime;
        currentOpp3Difficulty = RacePathList.racePathList[currentRacePath].RacePathMounts[2].MountQuestionDifficulty;
        currentOpp3Speed = RacePathList.racePathList[currentRacePath].RacePathMounts[2].MountDefaultSpeed;

        currentOpp4Name = RacePathList.racePathList[currentRacePath].RacePathRiders[3].RiderName;
        currentOpp4EffectTime = RacePathList.racePathList[currentRacePath].RacePathMounts[3].MountQuestionEffectTime;
        currentOpp4Difficulty = RacePathList.racePathList[currentRacePath].RacePathMounts[3].MountQuestionDifficulty;
        currentOpp4Speed = RacePathList.racePathList[currentRacePath].RacePathMounts[3].MountDefaultSpeed;

        currentRacePathRewardForFirst = RacePathList.racePathList[currentRacePath].RacePathRewardForFirst;
        currentRacePathRewardForSecond = RacePathList.racePathList[currentRacePath].RacePathRewardForSecond;
        currentRacePathRewardForThird = RacePathList.racePathList[currentRacePath].RacePathRewardForThird;
    }

    void UpdateUIElementsForPathInfos()
    {
        opp1Name.text = currentOpp1Name;
        opp2Name.text = currentOpp2Name;
        opp3Name.text = currentOpp3Name;
        opp4Name.text = currentOpp4Name;

        rewardForFirst.text = currentRacePathRewardForFirst.ToString();
        rewardForSecond.text = currentRacePathRewardForSecond.ToString();
        rewardForThird.text = currentRacePathRewardForThird.ToString();

        // Each bar shows stat divided by its maximum. An effect time of 2 over 4 fills half the
        // bar, and a speed of 0.0545 over 0.109 also gives 0.5.
        opponent1EffectTimeFullBg.fillAmount = currentOpp1EffectTime / maxValForEffectTime;
        opponent2EffectTimeFullBg.fillAmount = currentOpp2EffectTime / maxValForEffectTime;
        opponent3EffectTimeFullBg.fillAmount = currentOpp3EffectTime / maxValForEffectTime;
        opponent4EffectTimeFullBg.fillAmount = currentOpp4EffectTime / maxValForEffectTime;

        opponent1DifficultyFullBg.fillAmount = currentOpp1Difficulty / maxValForDifficulty;
        opponent2DifficultyFullBg.fillAmount = currentOpp2Difficulty / maxValForDifficulty;
        opponent3DifficultyFullBg.fillAmount = currentOpp3Difficulty / maxValForDifficulty;
        opponent4DifficultyFullBg.fillAmount = currentOpp4Difficulty / maxValForDifficulty;

        opponent1SpeedFullBg.fillAmount = currentOpp1Speed / maxValForSpeed;
        opponent2SpeedFullBg.fillAmount = currentOpp2Speed / maxValForSpeed;
        opponent3SpeedFullBg.fillAmount = currentOpp3Speed / maxValForSpeed;
        opponent4SpeedFullBg.fillAmount = currentOpp4Speed / maxValForSpeed;

        // Picks the sprite whose name exactly matches the path name, case-sensitively. Paths
        // sharing a name share an icon, and if nothing matches, the image keeps its previous
        // sprite.
        foreach (Sprite pp in racePathPrefabs)
        {
            if (pp.name.Equals(currentRacePathName))
            {
                racePathImage.sprite = pp;
            }
        }

        racePathName.text = RacePathList.racePathList[currentRacePath].RacePathName;

        // Shown for locked paths and hidden for unlocked ones; refreshed on every navigation.
        if (CheckIfCurrentRacePathUnlocked())
        {
            pathNotUnlockedPanel.SetActive(false);
        }

        else
        {
            pathNotUnlockedPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Only a stored value of exactly 1 counts as unlocked; a missing key reads as 0. Keys use the
    /// list index, not RacePathID, though the two match for the paths RacePathList builds.
    /// </summary>
    bool CheckIfCurrentRacePathUnlocked()
    {
        if (PlayerPrefs.GetInt("IsRacePath" + currentRacePath + "Unlocked") == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
