using UnityEngine;

public class levelAnimationScript : MonoBehaviour {
	
	public player pl;
	private int counter;
	public int framesToDie;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		counter++;

		if(counter > framesToDie){
			pl.switchLevelStarted();
			Destroy(this.gameObject);
		}
	
	}
}
