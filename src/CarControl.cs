using UnityEngine;

/// <summary>
/// The car: gas, brake and steering, read and written through rigidbody.velocity, so it keeps no
/// speed of its own and a script that zeroes the velocity stops it.
/// </summary>
[System.Serializable]
public class CarControl : MonoBehaviour {
	public float hizlanma = 5;
	public float frenleme = 15;
	public float surtunme = 1;
	public float azamihiz = 30;
	/// <summary>
	/// Degrees a second turned at full steering, per unit of speed.
	/// </summary>
	public float donme = 3;
	bool gazmi;
	bool frenmi;
	float donus;

	public void gaz (bool basili) {
		gazmi = basili;
	}
	public void fren (bool basili) {
		frenmi = basili;
	}
	/// <summary>
	/// Held between -1 and 1; a non-number is no steering.
	/// </summary>
	public void direksiyon (float deger) {
		donus = float.IsNaN (deger) ? 0 : Mathf.Clamp (deger, -1, 1);
	}
	void FixedUpdate () {
		float hiz = rigidbody.velocity.magnitude;
		// The brake wins over the gas, so the finish's brake stops the car under a held gas.
		if (frenmi)
			hiz = System.Math.Max (hiz - frenleme * Time.deltaTime, 0);
		else if (gazmi)
			hiz = System.Math.Min (hiz + hizlanma * Time.deltaTime, azamihiz);
		else
			hiz = System.Math.Max (hiz - surtunme * Time.deltaTime, 0);
		Vector3 yon = transform.eulerAngles;
		yon.y += donus * donme * hiz * Time.deltaTime;
		transform.eulerAngles = yon;
		rigidbody.velocity = transform.forward * hiz;
	}
}
