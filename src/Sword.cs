/*
 * Declares an empty component that adds no fields, state or behavior.
 */
using UnityEngine;

public class Sword : MonoBehaviour
{
}
