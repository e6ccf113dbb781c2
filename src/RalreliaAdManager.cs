/*
 * Plays a timed image ad each time its object is enabled. OnEnable sets the total time from the
 * image count and shows the first image; Update counts whole seconds down on the label, shows the
 * exit button partway, swaps images every picChangeTreshold seconds and disables the object at
 * zero. OnDisable resets the counters so the next enable starts over.
 */
using UnityEngine;
using UnityEngine.UI;

public class RalreliaAdManager : MonoBehaviour {

    public Sprite[] adImages;
    public Image adImageBox;
    public GameObject exitButton;
    public Text remainingTimeText;
    public string appIosLink = "https://store.example/ios/sample-app";
    public string appAndroidLink = "https://store.example/android/sample-app";
    private bool isAdStarted; 
    /// <summary>
    /// Seconds each image stays up before the next one.
    /// </summary>
    private float picChangeTreshold = 6;
    private float currentTimeForPicChange;
    private float currentTime;
    private int totalRemainingAdTime;
    private int imageCount;
    private int curImageIndex;
    private bool isSoundConditionChanged;

    void OnEnable()
    {
        imageCount = adImages.Length;
        if(imageCount == 1)
        {
            totalRemainingAdTime = 5;
        }
        else
        {
            // Each image gets picChangeTreshold seconds, so three images give 18; a single image
            // gets 5.
            totalRemainingAdTime = (int)(picChangeTreshold * imageCount);
        }        
        remainingTimeText.text = totalRemainingAdTime.ToString();
        StartAd();
    }

    void OnDisable()
    {
        isSoundConditionChanged = false;
        isAdStarted = false;
        currentTimeForPicChange = 0;
        currentTime = 0;
        curImageIndex = 0;
    }

	void Update () {

        if (isAdStarted && curImageIndex < imageCount)
        {
            currentTimeForPicChange += Time.deltaTime;
            currentTime += Time.deltaTime;
            if (currentTime >= 1)
            {
                currentTime = 0;
                totalRemainingAdTime--;
                if (totalRemainingAdTime < 0)
                    totalRemainingAdTime = 0;
                remainingTimeText.text = totalRemainingAdTime.ToString();
                // Shows the exit button once three quarters of the full length remains: with two
                // images the total is 12 and it appears at 9; with one image the bound is 4.5, so
                // it appears at 4.
                if (totalRemainingAdTime <= (picChangeTreshold * imageCount/4 * 3))
                {
                    exitButton.SetActive(true);
                }
                if (totalRemainingAdTime <= 0)
                {
                    exitButton.SetActive(false);
                    gameObject.SetActive(false);
                }

            }

            // Shows the image StartAd already advanced to; the index then stops at the last image,
            // so later swaps repeat it and the Update condition stays true until the timer closes
            // the ad.
            if (currentTimeForPicChange >= picChangeTreshold)
            {
                currentTimeForPicChange = 0;
                adImageBox.sprite = adImages[curImageIndex];
                curImageIndex++;
                if (curImageIndex >= imageCount)
                    curImageIndex = imageCount-1;
            }
        }
	}

    public void PlayNowButtonPressed()
    {
        Application.OpenURL(appAndroidLink);
    }

    public void AdQuitButtonPressed()
    {
        // Hides the exit button too, so it starts hidden on the next enable.
        exitButton.SetActive(false);
        gameObject.SetActive(false);
    }

    void StartAd()
    {
        isAdStarted = true;
        adImageBox.sprite = adImages[curImageIndex];
        curImageIndex++;
        // Clamped as in Update, so a one-image ad still counts down and closes.
        if (curImageIndex >= imageCount)
            curImageIndex = imageCount-1;
    }
}
