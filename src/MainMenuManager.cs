/*
 * Runs the main menu: Start loads an interstitial ad, writes first-run defaults and shows the
 * saved mute state on the mute button. Each menu button plays a sound through SoundManager and
 * records its index; Update waits until that sound stops, then opens the Garage or Market scene or
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.SimpleAndroidNotifications;
using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour {

    public Image muteButtonImage;
    
    /// <summary>
    /// Index 0 is shown while sound is on, index 1 while muted.
    /// </summary>
    public Sprite[] muteConditionSprites;
    
    public SoundManager soundManager;

    private int muteCondition;
    /// <summary>
    /// Set when a button sound starts and cleared in Update before the action runs, so each press
    /// acts once.
    /// </summary>
    private bool soundActivated;
    private int activeSound;

    private void Start()
    {
        CustomStanAdsManager.LoadInterstitial();
        // Runs before the read below so that on first launch MuteCondition is written as 0 first.
        CheckFirstTime();
        
        muteCondition = LocalVariables.GetLocalIntVariable(LocalVariables.GeneralLocalVariableList.MuteCondition.ToString());
        
        if (muteCondition == 1)
        {
            muteButtonImage.sprite = muteConditionSprites[1];
        }
        else
        {
            muteButtonImage.sprite = muteConditionSprites[0];
        }
    }

	// Update is called once per frame
	void Update () {

        // Escape quits at once, without the sound delay the quit button has.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }

        // The sound index also picks the action: 0 opens Garage, 1 Market, 2 quits.
        if(soundActivated && !soundManager.isSoundPlaying(activeSound))
        {
            soundActivated = false;
            switch (activeSound)
            {
                case 0:
                    SceneManager.LoadScene("Garage");
                    break;
                case 1:
                    SceneManager.LoadScene("Market");
                    break;
                case 2:
                    Application.Quit();
                    break;
            }
        }
    }

    void PlaySound(int index)
    {
        soundManager.PlaySound(index);
        activeSound = index;
        soundActivated = true;
    }

    public void GoToGarage()
    {
        PlaySound(0);
    }

    public void GoToMarket()
    {
        PlaySound(1);
    }

    public void QuitGame()
    {
        PlaySound(2);
    }

    public void MuteConditionButtonPressed()
    {
        // Toggles from SoundManager's own mute state, not the value read in Start.
        if (soundManager.muteCondition == 1)
        {
            muteButtonImage.sprite = muteConditionSprites[0];
            soundManager.Unmute();
        }
        else
        {
            muteButtonImage.sprite = muteConditionSprites[1];
            soundManager.Mute();
        }
    }

    private void CheckFirstTime()
    {
        // Only this key marks the first launch; once written, later launches skip the block.
        if (!LocalVariables.HasLocalVariableKey(LocalVariables.GeneralLocalVariableList.IsFirstTimePassed.ToString()))
        {
            LocalVariables.SetLocalVariable(LocalVariables.GeneralLocalVariableList.MuteCondition.ToString(), 0);
            LocalVariables.SetLocalVariable(LocalVariables.GeneralLocalVariableList.IsFirstTimePassed.ToString(), 1);
        }

    }

}
