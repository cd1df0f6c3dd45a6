/*
 * Previews and sells four body colours for TrainBody by swapping material slot 0. Start restores
 * the saved choice from PlayerPrefs "BusColour". clr steps forward through colour, clrBack steps
 * backward, and Purchase buys the colour on show. All three read the static Mats array as the
 * current state, so Start must run before them. Ownership of colours 1–3 is kept in "clr1" to
 * "clr3", where 1 means owned and 0 locked. Colour 0 needs no purchase, and "BusColour" changes
 * only when an owned colour is shown.
 */
using System.Runtime;
using System.Runtime.Remoting;
using UnityEngine;
using UnityEngine.UI;

public class ClrScript : MonoBehaviour
{

    /// <summary>
    /// Cached copy of TrainBody's materials. Slot 0 is compared against the colour entries to tell
    /// which colour is on show. Editing this array alone doesn't reach the renderer, so each change
    /// is written back through the renderer's materials setter. The field is static, so every
    /// instance shares it.
    /// </summary>
    public static Material[] Mats;
    /// <summary>
    /// Colour options in cycle order; indexes 0–3 are used, so it needs four entries.
    /// </summary>
    public Material[] colour;
    public GameObject TrainBody;
    public static int BusColour;


    // Use this for initialization
    void Start()
    {
         Mats = TrainBody.GetComponent<Renderer> ().materials;

        // Only saved values 0–3 restore a colour. A missing key reads as 0, so a fresh install
        // shows colour[0]. Any other value leaves the renderer's own materials and the buttons as
        // they are.
        if (PlayerPrefs.GetInt("BusColour") == 0)
        {
            Mats[0] = colour[0];
            TrainBody.GetComponent<Renderer>().materials = Mats;
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("BusColour") == 1)
        {
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);
            Mats[0] = colour[1];
            TrainBody.GetComponent<Renderer> ().materials = Mats;

        }
        else if (PlayerPrefs.GetInt("BusColour") == 2)
        {
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);
            Mats[0] = colour[2];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }
        else if (PlayerPrefs.GetInt("BusColour") == 3)
        {
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);
            Mats[0] = colour[3];
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the coin label every frame, so it reflects spending in Purchase straight away.
        CurrentCoins.text = PlayerPrefs.GetInt("Coin").ToString();

    }
    public GameObject PurchaseBtn, SelectBtn;
    public Text CurrentCoins;
    public Text TruckPrice;
    public void clr()
    {
        // Steps 0→1→2→3→0. A locked colour is only previewed: Purchase shows with its price and
        // "BusColour" stays put, so the next Start restores the last owned choice. For example,
        // showing colour[1] with "clr2" = 0 moves to colour[2], shows Purchase and "20,000". If
        // Mats[0] matches no entry, nothing changes.
        if (Mats[0] == colour[0])
        {
            Mats[0] = colour[1];
            TrainBody.GetComponent<Renderer>().materials = Mats;

            if (PlayerPrefs.GetInt("clr1") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "10,000";
             }
            else if (PlayerPrefs.GetInt("clr1") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 1);
            }
            
        }
        else if (Mats[0] == colour[1])
        {
            Mats[0] = colour[2];
            TrainBody.GetComponent<Renderer>().materials = Mats;
            if (PlayerPrefs.GetInt("clr2") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "20,000";
            }
            else if (PlayerPrefs.GetInt("clr2") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 2);
            }
        }
        else if (Mats[0] == colour[2])
        {
            Mats[0] = colour[3];
            TrainBody.GetComponent<Renderer>().materials = Mats;

            if (PlayerPrefs.GetInt("clr3") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "30,000";
            }
            else if (PlayerPrefs.GetInt("clr3") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 3);
            }
        }
        else if (Mats[0] == colour[3])
        {
            // Colour 0 is always available, so wrapping to it selects and saves it with no
            // ownership check.
            Mats[0] = colour[0];
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);

            PlayerPrefs.SetInt("BusColour", 0);
           
            TrainBody.GetComponent<Renderer>().materials = Mats;
        }

        // Logs the three ownership flags and the saved selection after every step.
        print("buscolor   clr2  " +PlayerPrefs.GetInt("clr2"));
        print("buscolor   clr3  " + PlayerPrefs.GetInt("clr3"));
        print("buscolor   clr1  " + PlayerPrefs.GetInt("clr1"));
        print("buscolor   main  " + PlayerPrefs.GetInt("BusColour"));

    }
    /// <summary>
    /// PurchaseBtn's handler: buys the colour shown for its price (10,000, 20,000 or 30,000) when
    /// "Coin" holds enough, then owns and saves it. With too few coins nothing changes.
    /// </summary>
    public void Purchase()
    {
        // The price of colour n is n × 10,000, matching the texts clr and clrBack show. For
        // example, buying colour[2] with 25,000 coins leaves 5,000.
        for (int n = 1; n <= 3; n++)
        {
            if (Mats[0] == colour[n] && PlayerPrefs.GetInt("Coin") >= n * 10000)
            {
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - n * 10000);
                PlayerPrefs.SetInt("clr" + n, 1);
                PlayerPrefs.SetInt("BusColour", n);
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
            }
        }
    }
    public void clrBack()
    {
        // Mirror of clr, stepping 0→3→2→1→0 with the same preview and save rules.
        if (Mats[0] == colour[0])
        {
            Mats[0] = colour[3];
            TrainBody.GetComponent<Renderer>().materials = Mats;

            if (PlayerPrefs.GetInt("clr3") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "30,000";
            }
            else if (PlayerPrefs.GetInt("clr3") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 3);
            }
        }
        else if (Mats[0] == colour[3])
        {
            Mats[0] = colour[2];
            TrainBody.GetComponent<Renderer>().materials = Mats;

            if (PlayerPrefs.GetInt("clr2") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "20,000";
            }
            else if (PlayerPrefs.GetInt("clr2") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 2);
            }
        }
        else if (Mats[0] == colour[2])
        {
            Mats[0] = colour[1];
            TrainBody.GetComponent<Renderer>().materials = Mats;

            if (PlayerPrefs.GetInt("clr1") == 0)
            {
                PurchaseBtn.SetActive(true);
                SelectBtn.SetActive(false);
                TruckPrice.text = "10,000";
            }
            else if (PlayerPrefs.GetInt("clr1") == 1)
            {
                PurchaseBtn.SetActive(false);
                SelectBtn.SetActive(true);
                PlayerPrefs.SetInt("BusColour", 1);
            }
        }
        else if (Mats[0] == colour[1])
        {
            Mats[0] = colour[0];
            PurchaseBtn.SetActive(false);
            SelectBtn.SetActive(true);

            PlayerPrefs.SetInt("BusColour", 0);

            TrainBody.GetComponent<Renderer>().materials = Mats;
        }

    }
}
