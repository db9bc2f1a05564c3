/*
 * Ends a level when a body of the right size stays in this trigger: its x scale must fall between
 * two reference objects, then after a short delay the body is stopped, the menu button and win
 * image appear and time is paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class cil : MonoBehaviour
{
    [SerializeField]
    private GameObject Velka;
    [SerializeField]
    private GameObject Mala;

    Rigidbody2D rigidbody;
    sceny scena = new sceny();
    pocitac pocitac = new pocitac();

    [SerializeField]
    private Button tlac;

    [SerializeField]
    private Button tlacDva;

    [SerializeField]
    private Button tlacTri;

    [SerializeField]
    private Image Image;

    /// <summary>
    /// timeScale is global and survives scene loads, so a pause left by an earlier win is cleared
    /// here.
    /// </summary>
    void Start()
    {
        pocitac.SchovejVyhra(Image);
        pocitac.SchovejMenu(tlac);
        Time.timeScale = 1;
    }

    public void OnTriggerStay2D(Collider2D col)
    {
        // Both bounds are strict: with Mala at 0.2 and Velka at 0.5, a scale of 0.3 qualifies but
        // 0.5 does not.
        if (col.gameObject.transform.localScale.x < Velka.transform.localScale.x)
        {
            if (col.gameObject.transform.localScale.x > Mala.transform.localScale.x)
            {
                StartCoroutine(Cil(col.gameObject));
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    private IEnumerator Cil(GameObject ob)
    {
        yield return new WaitForSeconds(0.2f);
        // The Rigidbody2D is looked up from the colliding object upward, so the collider may sit
        // on a child of the moving body.
        rigidbody = ob.GetComponentInParent<Rigidbody2D>();
        rigidbody.velocity = new Vector2(0, 0);
        pocitac.Menu(tlac);
        pocitac.Vyhra(Image);
        
        // The extra buttons are optional; each is touched only when assigned.
        if (tlacDva != null)
        {
            pocitac.Menu(tlacDva);
            
        }
        if (tlacTri != null)
        {
            pocitac.SchovejMenu(tlacTri);
        }
    }

}
