/*
 * Shrinks the object to zero scale on Start, so it is not visible at first.
 */
using UnityEngine;

public class WinInit : MonoBehaviour
{
    private void Start()
    {
        transform.localScale = Vector2.zero;
    }
}
