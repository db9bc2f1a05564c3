/*
 * Returns a random int in [min, max), storing the last pick.
 */
using UnityEngine;

public class Randomizer : MonoBehaviour
{
    private int cislo;

    public int DejMi(int min, int max)
    {
        cislo = Random.Range(min, max);
        return cislo;
    }
}
