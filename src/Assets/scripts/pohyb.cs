/*
 * Moves the launched object: a click sets its velocity away from the mouse, contacts reflect or
 * scale it, and the Hrac child grows while it moves. The velocity is kept in pohb and copied to
 * the rigidbody on each change, so growth and bounces use pohb. Each launch lasts three seconds
 * and spends one of pocetDoProhry tries; at zero the retry button shows and time pauses.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pohyb : MonoBehaviour
{


    private Rigidbody2D rigitbody;



    [SerializeField]
    private float speed;
    [SerializeField]
    private float jumpForce;
    [SerializeField]
    private float bounceForce;

    private Vector2 pohb;
    private Vector2 objPos;
    private Vector2 mousePos;

    private Hrac hrac;

    private int hni;

    private pocitac Pocitac = new pocitac();

    [SerializeField]
    private int pocetDoProhry;

    [SerializeField]
    private TMP_Text text;

    private sceny Sceny = new sceny();

    [SerializeField]
    private Button tlac;

    private Transform koule;

    private GameObject hard;

    /// <summary>
    /// Copied from HardCore.m each frame when an object named hard exists; true blocks launching.
    /// </summary>
    private bool ano;
    // Start is called before the first frame update
    void Start()
    {
        hard = GameObject.Find("hard");
        koule = transform.GetChild(0);
        Pocitac.SchovejZnova(tlac);
        

        text.text = "zbívající šťouchy: " + pocetDoProhry.ToString();
        rigitbody = GetComponent<Rigidbody2D>();


        hrac = GetComponentInChildren<Hrac>();
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        prekazka_otaznik ob = col.gameObject.GetComponent<prekazka_otaznik>();

        if (ob != null)
        {
            // An obstacle bounce scales by half its Boost: pohb (4, 0), Boost 3 and normal (-1, 0)
            // give (-6, 0).
            pohb = Vector2.Reflect(pohb*ob.Boost*0.5f, col.contacts[0].normal);

            rigitbody.velocity = pohb;

            if (ob.Bufftype == BuffType.Boost)
            {
                // A Boost hit sets the Hrac scale to half of the koule scale.
                hrac.ZmensiSe(koule.localScale / 2);
                Debug.Log(koule.localScale.x);
                return;
            }
        }
        else
        {
            pohb = Vector2.Reflect(pohb, col.contacts[0].normal);

            rigitbody.velocity = pohb;
        }

        
        
        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        prekazka_otaznik ob = col.gameObject.GetComponent<prekazka_otaznik>();

        if (ob != null)
        {
            // Cil is skipped, since its Boost of 0 would zero the velocity; a Kamen trigger cuts
            // pohb to a fifth.
            if(ob.Bufftype != BuffType.Cil)
            {
                pohb *= ob.Boost;
                rigitbody.velocity = pohb;
            }
            
        }


    }
    // Update is called once per frame
    void Update()
    {
        Debug.Log(pohb.x.ToString() + "x " + pohb.y.ToString() + "y");
        if(hard != null)
        {
            ano = hard.GetComponent<HardCore>().m;
        }
        text.text = "zbívající šťouchy: " + pocetDoProhry.ToString();
        if (0 >= pocetDoProhry)
        {
            Pocitac.Znova(tlac);
        }
        if (Input.GetButtonDown("Fire1"))
        {
            if (hni == 0 && !ano)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                objPos = gameObject.transform.position;

                // The velocity points from the mouse to the object: object at (0, 0) and click at
                // (2, 1) give (-2, -1).
                pohb = new Vector2(-mousePos.x + objPos.x, -mousePos.y + objPos.y);
                rigitbody.velocity = pohb;
                hni++;

                StartCoroutine(Courtine());
            }

        }

        // Growth per second is 1.5% of the larger velocity component: pohb (-2, -1) grows the
        // scale by 0.03 per second.
        if (hni != 0)
        {
            if (Mathf.Abs(pohb.x) > Mathf.Abs(pohb.y))
            {
                hrac.ZvetsiSe(Mathf.Abs(pohb.x/100)*1.5f);
            }
            else
            {
                hrac.ZvetsiSe(Mathf.Abs(pohb.y / 100) * 1.5f);
            }
        }
        
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so a pause delays the end of the launch; then motion stops
    /// and one try is spent.
    /// </summary>
    private IEnumerator Courtine()
    {
        yield return new WaitForSeconds(3);

        hni = 0;
        Debug.Log(pohb);
        pohb = new Vector2(0, 0);
        rigitbody.velocity = pohb;
        pocetDoProhry--;
    }
}
