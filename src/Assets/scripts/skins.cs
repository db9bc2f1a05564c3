/*
 * On start, shows the sprite whose index prepinac saved under poradi; the index must lie within
 * the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class skins : MonoBehaviour
{
    [SerializeField]
    private List<Sprite> sprity;

    private int poradi;

    private SpriteRenderer spriteRenderer;
    // Start is called before the first frame update
    void Start()
    {
        poradi = PlayerPrefs.GetInt("poradi");
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = sprity[poradi];
    }
}
