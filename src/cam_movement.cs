/*
 * Runs the opening camera move: the main camera starts at cam_first_pos, glides to cam_last_pos
 * over 2 s and rotates to (44, 180, 0), and the UI camera appears 2.5 s after the coroutine
 * starts.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class cam_movement : MonoBehaviour
{
	public Camera cam;
	public Camera ui_cam;
	public Transform cam_first_pos;
	public Transform cam_last_pos;

	void Start()
	{
        ui_cam.gameObject.SetActive(false);
		cam.transform.position = cam_first_pos.position;
		StartCoroutine("move_cam");
	}

	IEnumerator move_cam()
	{
		yield return new WaitForSeconds(0.7f);
        cam.transform.DOMove(cam_last_pos.position, 2f, false);
		yield return new WaitForSeconds(0.6f);
        cam.transform.DORotate(new Vector3(44, 180, 0), 1.5f);
		yield return new WaitForSeconds(1.2f);
        ui_cam.gameObject.SetActive(true);
	}
}
