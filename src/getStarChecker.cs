/*
 * Shows the star value stored in the shared savepoint after a delay: once 125 frames have passed
 * it reveals the value, the info text and the button, and the button zeroes the value and loads
 * the game menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class getStarChecker : MonoBehaviour {

	public savepoint save;

	public Text txt_value;
	public Text txt_info;
	public Button button;

	private int counter;
	/// <summary>
	/// Counted in Update calls, so at 60 frames per second the reveal comes after about two
	/// seconds.
	/// </summary>
	private int counterGoal = 125;

	// Use this for initialization
	void Start () {

		save = (savepoint)FindObjectOfType(typeof(savepoint));

		if(save.getMusic()){
			GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(counter < counterGoal){
			counter++;
		}else{
			setAllActive();
			txt_value.text = ""+save.getPlayerGotStarValue();		
		}
	}

	void setAllActive(){
		txt_value.gameObject.SetActive(true);
		txt_info.gameObject.SetActive(true);
		button.gameObject.SetActive(true);
	}

	public void goBackToQuests(){
		save.setPlayerGotStarValue(0);
		SceneManager.LoadScene("gamemenu");
	}
}
