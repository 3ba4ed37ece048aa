/*
 * On each left mouse press, casts a ray along this object's forward up to interactDistance and, if
 * it hits the collectible tag, calls the handler chosen by TipIndex on the hit object; the second
 * tag always goes to the factory knife handler.
 */
using UnityEngine;


public class ItemToplama : MonoBehaviour {

	

	Ray ray;
	RaycastHit hit;

	public int TipIndex;

	
	// Update is called once per frame
	public float interactDistance = 3f;
	void Update () {
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			
			ray = new Ray (transform.position, transform.forward);
			if (Physics.Raycast (ray, out hit, interactDistance)) {
				if (hit.collider.CompareTag ("ToplanabilenNesne")) {

					// Values outside 0–7 do nothing; each case expects the hit object to carry
					// that component, otherwise GetComponent returns null and the call throws.
					switch (TipIndex) {
					case 0:
						hit.collider.transform.GetComponent<ToplanabilenNesneler> ().GetItem ();
						break;
					case 1:
						hit.collider.transform.GetComponent<ToplanabilenNesnelerBabasız> ().GetItem ();
						break;
					case 2:
						hit.collider.transform.GetComponent<Dream7BicakAlma> ().GetItem ();
						break;
					case 3:
						hit.collider.transform.GetComponent<BolumKapisiAnahtari>().GetItem ();
						break;
                    case 4:
                        hit.collider.transform.GetComponent<CornerRotater>().RotateCorner();
                        break;
                    case 5:
                        // The static counter is raised before that box's light is switched on.
                        ElektirikKutulariAna.SalterSayisiniArttir();
                        hit.collider.transform.GetComponent<ElektirikKutulariAna>().IsigiAc();
                        break;
                    case 6:
                        ElektirikKutusuYavru.SalterSayisiniArttir();
						hit.collider.transform.GetComponent<ElektirikKutusuYavru>().IsigiAc();
						break;
                    case 7:
						hit.collider.transform.GetComponent<ToplanaBilenNesnelerBabasizV2>().GetItem();
						break;
					}

				} else if (hit.collider.CompareTag ("FabrikaOzelAnahtar")) {
					hit.collider.transform.GetComponent<FabrikaKacisBicaklarinHareketi> ().GetItem ();
				}
		
			}
		}
	}
}
