/*
 * Four directions with explicit values from 1, so default(Direction), 0, names no member.
 */
using UnityEngine;

public enum Direction
{
    Left = 1,
    Right = 2,
    Up = 3,
    Down = 4
}
