/*
 * An empty component; MultiReward activates its object and returns it.
 */
using UnityEngine;

public class RewardMulti : MonoBehaviour
{
}
