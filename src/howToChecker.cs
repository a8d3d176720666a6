/*
 * Pages through five tutorial texts: each nextSite call hides the current text, shows the next one
 * and may relabel the button, and the call made while on page five loads the menu scene instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class howToChecker : MonoBehaviour {

	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text buttonText;

	private int site = 1; //start bei 1!

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Page four's branch in nextSite sets no label, so the final label is set here once site
		// reaches 5.
		if(site == 5){
			buttonText.text = "Done!";
		}

	}


	public void nextSite(){

		if(site == 1){
			text1.gameObject.SetActive(false);
			text2.gameObject.SetActive(true);
		}else if(site == 2){
			text2.gameObject.SetActive(false);
			text3.gameObject.SetActive(true);
			buttonText.text = "More?";
		}else if(site == 3){
			text3.gameObject.SetActive(false);
			text4.gameObject.SetActive(true);
			buttonText.text = "Please...";
		}else if(site == 4){
			text4.gameObject.SetActive(false);
			text5.gameObject.SetActive(true);
		}else if(site == 5){
			SceneManager.LoadScene("menu");
		}

		site++;
	}

}
