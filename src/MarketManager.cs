/*
 * Runs the mount shop: shows one mount at a time with its stats, price and the player's gold, and
 * lets the player buy it. Unlike the garage it cycles through every MountList index. Start
 * restores gold and the last bought mount from PlayerPrefs; each step refreshes fields through
 * SetCurrentMountInfo and then redraws through UpdateUIElementsForMountsInfos. Buying sets the
 * per-mount ownership flag that the garage scans and saves the reduced gold.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;

public class MarketManager : MonoBehaviour {

    public Image speedBar;
    public Image difficultyBar;
    public Image questionEffectTimeBar;
    public Image mountImage;
    public Text mountName;
    public Text mountPrice;
    public GameObject equipedIndicator;
    public Text currentGoldText;
    public GameObject buyButton;
    /// <summary>
    /// Stat values that fill a bar completely; a question difficulty of 6 fills the difficulty bar
    /// halfway.
    /// </summary>
    float maxValForDefaultSpeed = 0.109f;
    float maxValForQuestionDifficulty = 12f;
    float maxValForQuestionEffectTime = 4f;
    private GameObject[] MountPrefabs;
    private int selectedMount;
    private int currentMount;
    private int mountCount;
    private float currentMountDefaultSpeed;
    private float currentMountQuestionDifficulty;
    private float currentMountQuestionEffectTime;
    private float currentMountId;
    private string currentMountName;
    private int currentMountPrice;
    private string currentMountClass;
    private int currentGold;

    // Use this for initialization
    void Start () {

        // A player with no saved gold starts at 0.
        currentGold = PlayerPrefs.GetInt("CurrentGold");        
        MountPrefabs = Resources.LoadAll("HorsePrefabs", typeof(GameObject)).Cast<GameObject>().ToArray();

        mountCount = MountList.mountList.Count - 1;
        // Opens on the last bought mount, or mount 0 if none was bought.
        currentMount = PlayerPrefs.GetInt("FinalBoughtMount");
        SetCurrentMountInfo();
        UpdateUIElementsForMountsInfos();

    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("MainMenu");
        }
    }

    public void NextButtonPressed()
    {
        currentMount++;
        // Wraps from the last MountList index to 0; PreviousButtonPressed wraps the other way.
        if (currentMount > mountCount)
        {
            currentMount = 0;
        }
        SetCurrentMountInfo();
        UpdateUIElementsForMountsInfos();
    }

    public void PreviousButtonPressed()
    {
        currentMount--;
        if (currentMount < 0)
        {
            currentMount = mountCount;
        }
        SetCurrentMountInfo();
        UpdateUIElementsForMountsInfos();
    }

    public void BuyButton()
    {        
        // A price equal to the current gold is enough and leaves 0.
        if (CheckIfCurrentGoldIsEnoguh())
        {
            // Sets the ownership flag, records this mount for the next shop visit, then charges;
            // the redraw after it hides the buy button because the flag is now 1.
            PlayerPrefs.SetInt("IsMount" + currentMount + "Equiped", 1);
            PlayerPrefs.SetInt("FinalBoughtMount", currentMount);
            DecreaseGold();
            UpdateUIElementsForMountsInfos();
        }                
    }

    public void MainMenuButton()
    {
        SceneManager.LoadScene("MainMenu");
    }

    void SetCurrentMountInfo()
    {
        currentMountDefaultSpeed = MountList.mountList[currentMount].MountDefaultSpeed;
        currentMountQuestionDifficulty = MountList.mountList[currentMount].MountQuestionDifficulty;
        currentMountQuestionEffectTime = MountList.mountList[currentMount].MountQuestionEffectTime;        
        currentMountName = MountList.mountList[currentMount].MountName;
        currentMountPrice = MountList.mountList[currentMount].MountPrice;
        currentMountClass = MountList.mountList[currentMount].MountClass;
    }

    void UpdateUIElementsForMountsInfos()
    {
        currentGoldText.text = currentGold.ToString();
        mountName.text = currentMountName;
        mountPrice.text = currentMountPrice.ToString();
        speedBar.fillAmount = currentMountDefaultSpeed / maxValForDefaultSpeed;
        difficultyBar.fillAmount = currentMountQuestionDifficulty / maxValForQuestionDifficulty;
        questionEffectTimeBar.fillAmount = currentMountQuestionEffectTime / maxValForQuestionEffectTime;
        // The sprite comes from the prefab named Horse plus the mount's class; with no match the
        // previous sprite stays.
        foreach (GameObject mount in MountPrefabs)
        {
            if (mount.name.Equals("Horse" + currentMountClass))
            {
                mountImage.sprite = mount.GetComponent<SpriteRenderer>().sprite;
            }
        }

        // An owned mount shows the equipped marker instead of the buy button, so it cannot be
        // bought again from this screen.
        if(CheckForEquipedMounts())
        {
            equipedIndicator.SetActive(true);
            buyButton.SetActive(false);
        }
        else
        {
            equipedIndicator.SetActive(false);
            buyButton.SetActive(true);
        }
    }

    bool CheckIfCurrentGoldIsEnoguh()
    {       
        if (currentGold >= currentMountPrice)
        {
            return true;
        }
        return false;
    }

    bool CheckForEquipedMounts()
    {
        if(PlayerPrefs.GetInt("IsMount" + currentMount + "Equiped") == 1)
        {
            return true;
        }
        return false;
    }

    void DecreaseGold()
    {
        currentGold -= currentMountPrice;
        // Saves the new total at once so the charge survives leaving the scene.
        PlayerPrefs.SetInt("CurrentGold", currentGold);
    }
}
