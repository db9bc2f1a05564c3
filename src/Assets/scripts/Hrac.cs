/*
 * Sets and changes the x and y scale of its object: the constructor maps each Velikosti value to a
 * size, Start applies the chosen one, and pohyb later grows it each frame or resets it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hrac : MonoBehaviour
{
    [SerializeField]
    private Velikosti velikost;

    private Dictionary<Velikosti, float> slovnicek;

    private void Start()
    {
        Vector3 pomoc = transform.localScale;
        pomoc.x = slovnicek[velikost];
        pomoc.y = slovnicek[velikost];
        transform.localScale = pomoc;
    }

    public void ZvetsiSe(float kolik)
    {
        Vector3 pomoc = transform.localScale;
        pomoc.x += kolik*Time.deltaTime;
        pomoc.y += kolik*Time.deltaTime;
        transform.localScale = pomoc;
    }
    public void ZmensiSe(Vector2 kolik)
    {
        // The Vector2 converts to a Vector3 with z set to 0.
        transform.localScale = kolik;
        
    }
    public Hrac()
    {
        slovnicek = new Dictionary<Velikosti, float>()
        {
            {Velikosti.Mala, 0.15f},
            {Velikosti.Velka, 0.4f},
            {Velikosti.Stredni, 0.3f},
        };
    }

    }
