/*
 * Holds the public flag m, which pohyb reads each frame to block a new launch.
 */
using UnityEngine;
using UnityEngine.UI;

public class HardCore : MonoBehaviour
{
    int sance;
    public bool Je;

    [SerializeField]
    private GameObject panel;

    Randomizer r = new Randomizer();

    public bool m;

    [SerializeField]
    private GameObject tlac;
}
