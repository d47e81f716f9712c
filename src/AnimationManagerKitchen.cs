/*
 * Publishes one scene Animator through a static instance assigned in Start.
 */
using UnityEngine;

public class AnimationManagerKitchen : MonoBehaviour {

    public Animator anim;
    public static AnimationManagerKitchen instance;
	
    void Start()
    {
        instance = this;
    }
}
