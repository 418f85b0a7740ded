/*
 * At Start, places the object at a bottom screen corner, eight units in front of the
 * MainCamera-tagged camera.
 */
using UnityEngine;

[System.Serializable]
public partial class bord : MonoBehaviour {
	public int type;
	private Camera cam;
	public virtual void Start()
	{
		cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
		// Type 1 picks bottom-left, type 2 bottom-right; other values leave the position
		// unchanged.
		if (type == 1)
			transform.position = cam.ScreenToWorldPoint(new Vector3(0,0,8));
		else if (type == 2)
			transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width,0,8));
	}
	public virtual void Main() {}
}
