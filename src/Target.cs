/*
 * Carries one flag, isTouched, that other components set and read.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	public bool isTouched;
}
