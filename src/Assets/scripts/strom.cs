using UnityEngine;

public class strom : MonoBehaviour
{
    private Animator animace;

    private int pocet;

    // Start is called before the first frame update
    void Start()
    {
        animace = GetComponent<Animator>();
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        pohyb p = col.gameObject.GetComponentInParent<pohyb>();

        // Once the player has hit this tree, any later collision plays hit.
        if (pocet != 0)
        {
            animace.SetTrigger("hit");
        }
        

        
        // The search includes parents, so a player's child collider still counts.
        if (p)
        {
            animace.SetTrigger("hejbni");
            pocet++;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
