/*
 * Holds a kill count; the host sets it before each tutorial step.
 */
using UnityEngine;

public class Scoring : MonoBehaviour
{
	public int kills;
}
