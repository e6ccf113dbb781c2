/*
 * Shows the mounts the player owns one at a time, lets the player step through them and pick one,
 * and saves the pick. Start loads the horse prefabs, builds the list of owned mount indices from
 * PlayerPrefs flags and finds the saved pick in it. Each step or pick calls SetCurrentMountInfo to
 * copy stats from MountList, then UpdateUIElementsForMountsInfos to redraw from those fields, so
 * the two must run in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;

public class GarageManager : MonoBehaviour {

    public Image speedBar;
    public Image difficultyBar;
    public Image questionEffectTimeBar;
    public Image mountImage;
    public Text mountName;
    /// <summary>
    /// Stat values that fill a bar completely; a speed of 0.0545 fills the speed bar halfway.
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
    private string currentMountClass;
    /// <summary>
    /// MountList indices of owned mounts in ascending order; currentMount is a position in this
    /// list, not a mount index.
    /// </summary>
    private List<int> equipedmountList;
    private int equipedMountCount;

    void Awake()
    {
        // Marks mount 0 as owned on every scene load, so position 0 of the owned list always
        // exists.
        PlayerPrefs.SetInt("IsMount0Equiped", 1);
    }

	// Use this for initialization
	void Start () {

        MountPrefabs = Resources.LoadAll("HorsePrefabs", typeof(GameObject)).Cast<GameObject>().ToArray();
        equipedmountList = new List<int>();
        mountCount = MountList.mountList.Count - 1;

        CheckForEquipedMounts();
        GetSelectedMount();
        // Maps the saved mount index to its list position: for owned mounts [0, 2, 5] and a saved
        // pick of 5 this gives 2, while an unowned pick gives -1 and falls back to the first owned
        // mount.
        currentMount = equipedmountList.IndexOf(selectedMount);
        if (currentMount < 0)
        {
            currentMount = 0;
        }
        SetCurrentMountInfo();
        UpdateUIElementsForMountsInfos();
    }

    // Update is called once per frame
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
        // Wraps past the last owned position: with three owned mounts, position 2 becomes 3 and
        // resets to 0.
        if (currentMount > equipedMountCount)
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
            currentMount = equipedMountCount;
        }
        SetCurrentMountInfo();
        UpdateUIElementsForMountsInfos();
    }

    public void HomeButtonPressed()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void SelectButton()
    {
        // Saves the mount index rather than the list position, which shifts when more mounts are
        // bought.
        selectedMount = equipedmountList[currentMount];
        PlayerPrefs.SetInt("SelectedMount", equipedmountList[currentMount]);
        UpdateUIElementsForMountsInfos();
    }

    public void RaceButton()
    {
        // Saves the shown mount as the pick before the race scene loads.
        SelectButton();
        SceneManager.LoadScene("RacePathSelection");
    }

    public void MarketButton()
    {
        SceneManager.LoadScene("Market");
    }

    void SetCurrentMountInfo()
    {
        currentMountDefaultSpeed = MountList.mountList[equipedmountList[currentMount]].MountDefaultSpeed;
        currentMountQuestionDifficulty = MountList.mountList[equipedmountList[currentMount]].MountQuestionDifficulty;
        currentMountQuestionEffectTime = MountList.mountList[equipedmountList[currentMount]].MountQuestionEffectTime;
        currentMountId = MountList.mountList[equipedmountList[currentMount]].MountID;
        currentMountName = MountList.mountList[equipedmountList[currentMount]].MountName;
        currentMountClass = MountList.mountList[equipedmountList[currentMount]].MountClass;
    }

    void UpdateUIElementsForMountsInfos()
    {
        mountName.text = currentMountName;
        speedBar.fillAmount = currentMountDefaultSpeed / maxValForDefaultSpeed;
        difficultyBar.fillAmount = currentMountQuestionDifficulty / maxValForQuestionDifficulty;
        questionEffectTimeBar.fillAmount = currentMountQuestionEffectTime / maxValForQuestionEffectTime;
        foreach (GameObject mount in MountPrefabs)
        {
            // Uses the prefab named Horse plus the mount's class; if several match the last wins,
            // if none match the previous sprite stays.
            if (mount.name.Equals("Horse" + currentMountClass))
            {
                mountImage.sprite = mount.GetComponent<SpriteRenderer>().sprite;
            }
        }
    }

    void GetSelectedMount()
    {
        selectedMount = PlayerPrefs.GetInt("SelectedMount");
    }

    void CheckForEquipedMounts()
    {
        for (int i = 0; i <= mountCount; i++)
        {
            // A missing flag reads as 0, so only mounts flagged 1 count as owned.
            if (PlayerPrefs.GetInt("IsMount" + i + "Equiped") == 1)
            {
                equipedmountList.Add(i);
            }
        }
        equipedMountCount = equipedmountList.Count - 1;
    }


}
