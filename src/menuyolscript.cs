/*
 * Places each spawned road segment, using the x scale of the object tagged Finish as a running
 * count that it then increments.
 */
using UnityEngine;
[System.Serializable]
public class menuyolscript : MonoBehaviour {
	GameObject yolsayisi;
	int yolsayisikac;
	// Use this for initialization
	void Start () {
		yolsayisi = GameObject.FindGameObjectWithTag ("Finish");

		transform.Rotate (345, 0, 0);
		yolsayisikac = (int)yolsayisi.transform.localScale.x;
		// With count 3 the segment tilts to 345 degrees, y grows by 77.62 and z by 289.69, and the
		// scale becomes 4.
		transform.position = new Vector3 (transform.position.x, transform.position.y + yolsayisikac * 25.87375f, transform.position.z);

		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + yolsayisikac * 96.56242f);
		yolsayisi.transform.localScale = new Vector3 (yolsayisikac + 1, yolsayisi.transform.localScale.y, yolsayisi.transform.localScale.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
