/*
 * Gives an obstacle its speed factor from its BuffType, read by pohyb on collisions and triggers.
 */
using UnityEngine;

public class prekazka_otaznik : MonoBehaviour
{
    [SerializeField]
    private BuffType buffType;

    private float boost;

    [SerializeField]
    private bool JeRandom;

    private int cislo;

    Randomizer r = new Randomizer();

    private Collider2D col;

    private GameObject hard;

    private bool ano;
    /// <summary>
    /// The setter discards the value, so the type only comes from the serialized field.
    /// </summary>
    public BuffType Bufftype { 
        get { return buffType; } 
        set {
         
        }
    }

    public float Boost {
        get { return boost; }
        set
        {
         
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// boost is reassigned each frame and stays 0 until the first Update runs.
    /// </summary>
    public void Update()
    {
        if(Bufftype == BuffType.Boost)
        {
            boost = 3;
        }
        if(Bufftype == BuffType.Strom)
        {
            boost = 0.75f;
        }
        if(Bufftype == BuffType.Cil)
        {
            // Cil and Kamen turn their collider into a trigger, so pohyb handles them in
            // OnTriggerEnter2D instead of bouncing.
            col = gameObject.GetComponent<Collider2D>();
            col.isTrigger = true;
            boost = 0;
        }
        if (Bufftype == BuffType.Kamen)
        {
            col = gameObject.GetComponent<Collider2D>();
            col.isTrigger = true;
            boost = 0.2f;
        }

        
    }

}
