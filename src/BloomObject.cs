/*
 * Attaches a public bloom color, white by default, to a game object.
 */
using UnityEngine;

public class BloomObject : MonoBehaviour
{
    public Color BloomColor = Color.white;
}
