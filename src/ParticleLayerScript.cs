/*
 * Puts this object's particle renderer on the "Layer" sorting layer, using the order set in the
 * Inspector.
 */
using UnityEngine;

public class ParticleLayerScript : MonoBehaviour {

	private ParticleSystem partSys;
	public int order;
	
	void Start () {

		partSys = particleSystem;
		partSys.renderer.sortingLayerName = "Layer";
		partSys.renderer.sortingOrder = order;
	}
}
