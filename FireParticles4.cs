/*
 * Spawns a ParticleA copy where a left click's camera ray hits a collider, destroying it twelve
 * seconds later.
 */
using UnityEngine;

[System.Serializable]
public partial class FireParticles4 : MonoBehaviour {
	public GameObject ParticleA;
	
	public virtual void Update ()
	{
	    RaycastHit hit;
	    Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	    GameObject go;
	   
	    // Clicks whose ray hits nothing within 200 units spawn nothing.
	    if (Input.GetMouseButtonDown (0))
	    if (Physics.Raycast (ray, out hit, 200))
	    {
	        go = (GameObject)Instantiate (ParticleA,hit.point,Quaternion.identity);
	        Destroy(go,12);
	    }	
	}
	public virtual void Main() {}
}
