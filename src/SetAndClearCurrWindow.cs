/*
 * An empty component; the Tooltip object carries one.
 */
using UnityEngine;

public class SetAndClearCurrWindow : MonoBehaviour
{
}
