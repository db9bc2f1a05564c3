/*
 * Size choices that Hrac maps to starting scales 0.15, 0.4 and 0.3.
 */
using UnityEngine;

public enum Velikosti
{
    Mala,
    Velka,
    Stredni,
}
