/*
 * Enumerates the seven four-block piece shapes, one value per letter.
 */
using UnityEngine;

public enum Tetromino
{
    I,
    O,
    T,
    J,
    L,
    S,
    Z
}
