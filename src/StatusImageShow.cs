/*
 * Shows one randomly picked win or lose image, then hides every image in both arrays. Each show
 * call hides the other entries in its own array and activates one. It then schedules HideAllImages
 * by name, 1.5 seconds after a win and 2 seconds after a lose.
 */
using UnityEngine;

public class StatusImageShow : MonoBehaviour
{

    /// <summary>
    /// Set in Start, so it stays null until this component starts; with several instances, the last
    /// one to start is kept.
    /// </summary>
    public static StatusImageShow _instance;

    public GameObject[] WinImages;
    public GameObject[] LoseImages;

    public int RandWinIndex;

    private int RandLoseIndex;

    // Start is called before the first frame update
    void Start()
    {
        _instance = this;
    }

    public void ShowWinImage()
    {
        // Range excludes its upper bound, and the shift below rotates the pick with wraparound
        // (length 3: 0→1, 1→2, 2→0), so the result stays within 0..Length-1.
        RandWinIndex = Random.Range(0, WinImages.Length);
        if(RandWinIndex < WinImages.Length - 1)
        {
            RandWinIndex = RandWinIndex + 1;
        } else if(RandWinIndex == WinImages.Length - 1)
        {
            RandWinIndex = 0;
        }

        for(int i = 0; i < WinImages.Length; i++)
        {
            // IndexOf returns the first slot that holds this object, which equals i when all
            // entries are distinct.
            if(System.Array.IndexOf(WinImages, WinImages[i]) != RandWinIndex)
            {
                WinImages[i].SetActive(false);
            } else
            {
                WinImages[i].SetActive(true);
            }
        }

        // Earlier pending invokes are not cancelled, so a hide scheduled by a previous call can
        // clear an image shown after it.
        Invoke("HideAllImages", 1.5f);
    }

    public void ShowLoseImage()
    {
        Debug.Log("Method is Called here");
        RandLoseIndex = Random.Range(0, LoseImages.Length);
        if (RandLoseIndex < (LoseImages.Length - 1))
        {
            RandLoseIndex = RandLoseIndex + 1;
        }
        else if (RandLoseIndex == (LoseImages.Length - 1))
        {
            RandLoseIndex = 0;
        }

        for (int i = 0; i < LoseImages.Length; i++)
        {
            if (System.Array.IndexOf(LoseImages, LoseImages[i]) != RandLoseIndex)
            {
                LoseImages[i].SetActive(false);
            }
            else
            {
                LoseImages[i].SetActive(true);
            }
        }

        Invoke("HideAllImages", 2f);
    }

    public void HideAllImages()
    {
        foreach(GameObject obj in WinImages)
        {
            obj.SetActive(false);
        }

        foreach(GameObject obj in LoseImages)
        {
            obj.SetActive(false);
        }
    }
}
