/*
 * Delays named method calls on this object, and destroys a GameObject after a delay by attaching
 * itself to it.
 */
using UnityEngine;

public class EffectTime : MonoBehaviour{

	public void Do(string name, float delay) {
		Invoke(name, delay);
	}

	public void DoDes(float delay) {
		Invoke("DoDesNow", delay);
	}

	void DoDesNow(){
		Destroy(this.gameObject);
	}

	public static void DoDes(GameObject go, float delay) {
		go. AddComponent<EffectTime>().DoDes(delay);
	}
}
