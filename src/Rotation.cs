using UnityEngine;

public class Rotation : MonoBehaviour {

    Transform _transform;

    public float Speed;

    public static bool isRotate;

	// Use this for initialization
	void Start () {
        _transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
        // Static flag gates all instances; Speed is degrees per second around the local Y axis.
        if(isRotate)
        _transform.Rotate(new Vector3(0,Speed * Time.deltaTime,0));
	}
}
