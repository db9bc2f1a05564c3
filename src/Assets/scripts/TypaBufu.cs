/*
 * Obstacle kinds; prekazka_otaznik gives Boost 3, Strom 0.75, Kamen 0.2, Cil 0.
 */
using UnityEngine;

    public enum BuffType
    {
        Boost,
        Strom,
        Kamen,
        Cil
    }
