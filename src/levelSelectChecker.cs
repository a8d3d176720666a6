/*
 * Builds the level select screen from savepoint data: it unlocks the levels the player has reached
 * by loading each level's sprite into its button and enabling the Button, then writes the six
 * stored highscores into their text fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelectChecker : MonoBehaviour {


	public GameObject go;
	public savepoint save;

	private Sprite verschlossen;
	public Text level01;
	public Text level02;
	public Text level03;
	public Text level04;
	public Text level05;
	public Text level06;
	

	private int levelsWeCanSee = 6;

	// Use this for initialization
	void Start () {
		save = (savepoint)FindObjectOfType(typeof(savepoint));

		verschlossen = Resources.Load<Sprite>("haengeschloss");
		goThroughAllLevelIcons(save.getPlayerLevel());

		updateTexts();


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void goThroughAllLevelIcons(int playersLevel){

		int number = 0;

		// Caps the unlock count at six; player level 8 unlocks levels 1 to 6, level 3 unlocks 1 to
		// 3, and level 0 leaves all locked.
		if(playersLevel >= levelsWeCanSee){
			number = levelsWeCanSee;
		}else{
			number = playersLevel;
		}

		for(int i = 1; i <= number; i++){
			GameObject.Find("btn_level0" + i).GetComponent<Image>().sprite = Resources.Load<Sprite>("level0" + i);
			GameObject.Find("btn_level0" + i).GetComponent<Button>().enabled = true;
		}
	}

	void updateTexts(){
		level01.text = ""+save.getHighscore1();
		level02.text = ""+save.getHighscore2();
		level03.text = ""+save.getHighscore3();
		level04.text = ""+save.getHighscore4();
		level05.text = ""+save.getHighscore5();
		level06.text = ""+save.getHighscore6();
	}
}
