using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Drag manager of the nappy scene: the bath's DragScript (here on "nappy", "cotton" and
/// "openNappy") with the objects and hints openBelt reads, and RemovedLastDrag, which accepts a
/// drop and, the first time, ends the first step.
/// </summary>
public class drag_lanrirel : DragScript {

	public static new drag_lanrirel instance;

	public GameObject Cutton_hand_indication;
	public GameObject dirltyPosition_end_ind;
	public GameObject startPosition_progress;
	public GameObject endPosition_progress;
	public GameObject _Ref_dNappy;

	// True once the dirty nappy has reached the bin; static, so Awake clears it on each load.
	public static bool isFirstToolComplete;

	protected override void Awake () {
		base.Awake();
		instance = this;
		isFirstToolComplete = false;
	}

	/// <summary>
	/// The first call (the dirty nappy at the bin) ends the drag without onDragEnded, so openBelt
	/// leaves the nappy where it was dropped, opens the cotton step, starts its hint and fills the
	/// first step of the bar; openBelt calls it again on every frame the nappy stays there and when
	/// the new nappy is placed, and those calls change nothing, so the cotton and the new nappy can
	/// still be dragged.
	/// </summary>
	public void RemovedLastDrag()
	{
		if(isFirstToolComplete)
			return;

		dragedObject = null;
		isFirstToolComplete = true;
		openBelt.instance.cotton.GetComponent<BoxCollider>().enabled = true;
		Cutton_hand_indication.transform.position = openBelt.instance.cotton.transform.position;
		Cutton_hand_indication.SetActive(true);
		InvokeRepeating("start_hand_indication", 0.8f, 1.3f);
		openBelt.instance.StartCoroutine(openBelt.instance.progress());
	}

	public void stop_hand_indication()
	{
		CancelInvoke("start_hand_indication");
		StopCoroutine("hand_indication");
		Cutton_hand_indication.SetActive(false);
	}

	void start_hand_indication()
	{
		StartCoroutine("hand_indication");
	}

	IEnumerator hand_indication()
	{
		// Like openBelt.hand_indication: a 1.1 s move from the cotton to the dirty spot inside the
		// 1.3 s repeat.
		Cutton_hand_indication.transform.DOMove(dirltyPosition_end_ind.transform.position, 0.8f);
		yield return new WaitForSeconds(0.9f);
		Cutton_hand_indication.transform.position = openBelt.instance.cotton.transform.position;
		yield return new WaitForSeconds(0.2f);
	}
}
