using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds an Image and a level set in the Inspector; it has no behaviour.
/// </summary>
public class hvezda : MonoBehaviour
{
    [SerializeField]
    private Image mage;

    [SerializeField]
    private int level;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
