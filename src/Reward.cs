/*
 * An empty component; the daily mission screen keeps one as its reward object.
 */
using UnityEngine;

public class Reward : MonoBehaviour
{
}
