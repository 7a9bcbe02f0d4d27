/*
 * An animator state behaviour with no members of its own.
 */
using UnityEngine;

public class hi : StateMachineBehaviour {
}
