using UnityEngine;

public class rend : MonoBehaviour {
	public TrailRenderer[] trail1;
	public TrailRenderer trail1a;

// Use this for initialization
void Start () {
		for(int a=0;a<11;a++){
		trail1[a].sortingLayerName="bg";
		trail1[a].sortingOrder=6;
		
		}
		trail1a.sortingLayerName="bg";
		trail1a.sortingOrder=6;
}
	
	// Update is called once per frame
	void Update () {
	
	}
}
