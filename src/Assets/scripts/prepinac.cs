/*
 * Cycles through sprites for a UI image, saving the chosen index under the PlayerPrefs key poradi
 * that skins also reads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class prepinac : MonoBehaviour
{
    [SerializeField]
    private Image tlac;


    [SerializeField]
    private List<Sprite> sprity;


    private int poradi;

    private int pomoc;
    private void Start()
    {
        // GetInt returns 0 when the key is missing, so the first sprite shows by default.
        poradi = PlayerPrefs.GetInt("poradi");

        tlac.sprite = sprity[poradi];
        
    }
    public void Zmen()
    {
        PlayerPrefs.SetInt("poradi", poradi + 1);
        poradi = PlayerPrefs.GetInt("poradi");
        // Wraps past the end: with three sprites, index 2 plus one becomes 0.
        if (poradi > sprity.Count - 1)
        {
            poradi = 0;
            PlayerPrefs.SetInt("poradi", 0);
        }
        tlac.sprite = sprity[poradi];


    }

    public void Zpet()
    {
        Debug.Log(poradi);
        PlayerPrefs.SetInt("poradi",poradi - 1);
        poradi = PlayerPrefs.GetInt("poradi");
        // Wraps below zero to the last sprite.
        if(poradi < 0)
        {
            poradi = sprity.Count - 1;
            PlayerPrefs.SetInt("poradi", sprity.Count - 1);
        }
        tlac.sprite = sprity[poradi];

        Debug.Log(poradi.ToString() + "ano");

    }

    
    void Update()
    {
        
    }
}
