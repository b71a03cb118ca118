/*
 * Points the player, through a set of finger objects, toward selecting the israel and dubai cities
 * on the map, and locks other buttons until the israeldubai flag is set. Start arms it only when
 * that flag is 0, tier is below 2 and maptutorial is 1. Start also tops money up to a route cost.
 * Update then reads PlayerPrefs and mapLogic's chosen cities every frame and switches the fingers
 * to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class SecondMapTutorial : MonoBehaviour
{
    /// <summary>
    /// Needs at least six entries, since indices 0 to 5 are used.
    /// </summary>
    public GameObject[] fingers;
    public Button[] firstStageButtons;
    bool notActiveButtons;

    bool chinaJapanBought;

    mapLogic map;

    bool isactive;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("israeldubai", 0) == 0 && PlayerPrefs.GetInt("tier", 1) < 2 && PlayerPrefs.GetInt("maptutorial", 0) == 1)
        {
            isactive = true;
            // Raises money to at least structToUse[1].routeCost. With 40 money and a cost of 100,
            // money becomes 100; a higher balance is left as is.
            if (PlayerPrefs.GetInt("money", 0) < DataBaseXML.instane.structToUse[1].routeCost)
            {
                PlayerPrefs.SetInt("money", DataBaseXML.instane.structToUse[1].routeCost);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isactive)
        {
            if (PlayerPrefs.GetInt("israeldubai", 0) == 0)
            {
                fingers[0].SetActive(true);
                fingers[1].SetActive(true);
                fingers[5].SetActive(true);
                if (!notActiveButtons)
                {
                    // Index 0 stays interactable. The rest are disabled once, and notActiveButtons
                    // stops this from repeating every frame.
                    for (int i = 1; i < firstStageButtons.Length; i++)
                    {
                        firstStageButtons[i].interactable = false;
                    }
                    notActiveButtons = true;
                }

            }
            else
            {
                fingers[0].SetActive(false);
                fingers[1].SetActive(false);
                fingers[5].SetActive(false);
                fingers[3].SetActive(false);
                fingers[4].SetActive(false);
            }


            if (PlayerPrefs.GetInt("israeldubai", 0) == 1 && mapLogic.instance.city1 != "israel")
            {
                fingers[2].SetActive(true);
                chinaJapanBought = true;

                // chinaJapanBought has just been set, so this re-enables the buttons from index 1
                // once, provided they had been disabled.
                if (notActiveButtons && chinaJapanBought)
                {
                    for (int i = 1; i < firstStageButtons.Length; i++)
                    {
                        firstStageButtons[i].interactable = true;
                    }
                    notActiveButtons = false;
                }

            }
            else
            {
                fingers[2].SetActive(false);
            }

            if (PlayerPrefs.GetInt("israeldubai", 0) == 1 && mapLogic.instance.city1 == "israel" && mapLogic.instance.city2 != "dubai")
            {
                fingers[3].SetActive(true);
            }
            else
            {
                fingers[3].SetActive(false);
            }

            // Matches the pair in either order, but the reversed order is tested without the
            // israeldubai flag. As the last block, it decides whether fingers 2, 3 and 4 are shown
            // this frame. For example, with city1 dubai, the earlier block shows finger 2 and this
            // block hides it again.
            if ((PlayerPrefs.GetInt("israeldubai", 0) == 1 && mapLogic.instance.city1 == "israel" && mapLogic.instance.city2 == "dubai") || (mapLogic.instance.city1 == "dubai" && mapLogic.instance.city2 == "israel"))
            {
                fingers[2].SetActive(false);
                fingers[3].SetActive(false);
                fingers[4].SetActive(true);
            }
            else
            {
                fingers[4].SetActive(false);
            }


        }
    }


}
