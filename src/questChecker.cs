/*
 * Drives the quest screen from savepoint data. On Start it finds the savepoint, wires each of the
 * 21 quest buttons to claim its own reward amount, and then checks every quest. A quest whose
 * reward was received shows its harken object, and one that is completed but not yet received
 * activates its button. Buttons and harken objects are paired by number, so btn_q7 and harken7
 * both belong to quest 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class questChecker : MonoBehaviour {

	public savepoint save;

	/// <summary>
	/// Every quest has one button and one harken; the quest is identified only by the digits in the
	/// field name.
	/// </summary>
	public Button btn_q1;
	public GameObject harken1;
	public Button btn_q2;
	public GameObject harken2;
	public Button btn_q3;
	public GameObject harken3;
	public Button btn_q4;
	public GameObject harken4;
	public Button btn_q5;
	public GameObject harken5;
	public Button btn_q6;
	public GameObject harken6;
	public Button btn_q7;
	public GameObject harken7;
	public Button btn_q8;
	public GameObject harken8;
	public Button btn_q9;
	public GameObject harken9;
	public Button btn_q10;
	public GameObject harken10;
	public Button btn_q11;
	public GameObject harken11;
	public Button btn_q12;
	public GameObject harken12;
	public Button btn_q13;
	public GameObject harken13;
	public Button btn_q14;
	public GameObject harken14;
	public Button btn_q15;
	public GameObject harken15;
	public Button btn_q16;
	public GameObject harken16;
	public Button btn_q17;
	public GameObject harken17;
	public Button btn_q18;
	public GameObject harken18;
	public Button btn_q19;
	public GameObject harken19;
	public Button btn_q20;
	public GameObject harken20;
	public Button btn_q21;
	public GameObject harken21;




	// Use this for initialization
	void Start () {

		// The listeners read the save field when clicked, so it must be set before any click
		// reaches them.
		save = (savepoint)FindObjectOfType(typeof(savepoint));

		// Quests 1 to 12 come in groups of three paying 5, 10 and 25, so quest 1 pays 5 and quest
		// 3 pays 25.
		btn_q1.onClick.AddListener(() => {
			save.receiveQuestReward(1, 5);
		});
		btn_q2.onClick.AddListener(() => {
			save.receiveQuestReward(2, 10);
		});
		btn_q3.onClick.AddListener(() => {
			save.receiveQuestReward(3, 25);
		});
		// Second group, same amounts: quest 4 pays 5, quest 5 pays 10, quest 6 pays 25.
		btn_q4.onClick.AddListener(() => {
			save.receiveQuestReward(4, 5);
		});
		btn_q5.onClick.AddListener(() => {
			save.receiveQuestReward(5, 10);
		});
		btn_q6.onClick.AddListener(() => {
			save.receiveQuestReward(6, 25);
		});
		// Third group: quests 7, 8 and 9 pay 5, 10 and 25.
		btn_q7.onClick.AddListener(() => {
			save.receiveQuestReward(7, 5);
		});
		btn_q8.onClick.AddListener(() => {
			save.receiveQuestReward(8, 10);
		});
		btn_q9.onClick.AddListener(() => {
			save.receiveQuestReward(9, 25);
		});
		// Fourth group: quests 10, 11 and 12 pay 5, 10 and 25.
		btn_q10.onClick.AddListener(() => {
			save.receiveQuestReward(10, 5);
		});
		btn_q11.onClick.AddListener(() => {
			save.receiveQuestReward(11, 10);
		});
		btn_q12.onClick.AddListener(() => {
			save.receiveQuestReward(12, 25);
		});
		// Quests 13 to 18 switch to a 10, 20, 40 pattern.
		btn_q13.onClick.AddListener(() => {
			save.receiveQuestReward(13, 10);
		});
		btn_q14.onClick.AddListener(() => {
			save.receiveQuestReward(14, 20);
		});
		btn_q15.onClick.AddListener(() => {
			save.receiveQuestReward(15, 40);
		});
		// Second group of that pattern: quest 16 pays 10, quest 17 pays 20, quest 18 pays 40.
		btn_q16.onClick.AddListener(() => {
			save.receiveQuestReward(16, 10);
		});
		btn_q17.onClick.AddListener(() => {
			save.receiveQuestReward(17, 20);
		});
		btn_q18.onClick.AddListener(() => {
			save.receiveQuestReward(18, 40);
		});
		// The last three quests pay 15, 30 and 50, the largest reward being quest 21.
		btn_q19.onClick.AddListener(() => {
			save.receiveQuestReward(19, 15);
		});
		btn_q20.onClick.AddListener(() => {
			save.receiveQuestReward(20, 30);
		});
		// A click only calls receiveQuestReward; nothing in this class hides the button or shows
		// the harken in response.
		btn_q21.onClick.AddListener(() => {
			save.receiveQuestReward(21, 50);
		});

		//Sterne anzeigen lassen bzw. Button freischalten.
		//1
		if(save.getQuest1Received()){
			// Received is checked before completed, so a quest whose reward was claimed shows only
			// its harken and its button is left as the scene sets it.
			harken1.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest1Completed()){
			// Completed but not yet received: the button is activated so the reward can be
			// claimed. If neither flag is set, nothing changes here.
			btn_q1.gameObject.SetActive(true);
		}
		//2
		if(save.getQuest2Received()){
			// Example for quest 2: received true shows harken2, whatever completed says.
			harken2.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest2Completed()){
			// Example for quest 2: received false and completed true activates btn_q2, which pays
			// 10 when clicked.
			btn_q2.gameObject.SetActive(true);
		}
		//3
		if(save.getQuest3Received()){
			harken3.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest3Completed()){
			btn_q3.gameObject.SetActive(true);
		}
		//4
		if(save.getQuest4Received()){
			harken4.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest4Completed()){
			btn_q4.gameObject.SetActive(true);
		}
		//5
		if(save.getQuest5Received()){
			harken5.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest5Completed()){
			btn_q5.gameObject.SetActive(true);
		}
		//6
		if(save.getQuest6Received()){
			harken6.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest6Completed()){
			btn_q6.gameObject.SetActive(true);
		}
		//7
		if(save.getQuest7Received()){
			harken7.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest7Completed()){
			btn_q7.gameObject.SetActive(true);
		}
		//8
		if(save.getQuest8Received()){
			harken8.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest8Completed()){
			btn_q8.gameObject.SetActive(true);
		}
		//9
		if(save.getQuest9Received()){
			harken9.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest9Completed()){
			btn_q9.gameObject.SetActive(true);
		}
		//10
		if(save.getQuest10Received()){
			// Same rule for quest 10, whose button pays 5.
			harken10.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest10Completed()){
			btn_q10.gameObject.SetActive(true);
		}
		//11
		if(save.getQuest11Received()){
			harken11.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest11Completed()){
			btn_q11.gameObject.SetActive(true);
		}
		//12
		if(save.getQuest12Received()){
			harken12.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest12Completed()){
			btn_q12.gameObject.SetActive(true);
		}
		//13
		if(save.getQuest13Received()){
			// Quest 13 starts the 10, 20, 40 group and follows the same received-before-completed
			// order.
			harken13.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest13Completed()){
			btn_q13.gameObject.SetActive(true);
		}
		//14
		if(save.getQuest14Received()){
			harken14.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest14Completed()){
			btn_q14.gameObject.SetActive(true);
		}
		//15
		if(save.getQuest15Received()){
			harken15.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest15Completed()){
			btn_q15.gameObject.SetActive(true);
		}
		//16
		if(save.getQuest16Received()){
			harken16.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest16Completed()){
			btn_q16.gameObject.SetActive(true);
		}
		//17
		if(save.getQuest17Received()){
			harken17.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest17Completed()){
			btn_q17.gameObject.SetActive(true);
		}
		//18
		if(save.getQuest18Received()){
			harken18.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest18Completed()){
			btn_q18.gameObject.SetActive(true);
		}
		//19
		if(save.getQuest19Received()){
			harken19.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest19Completed()){
			btn_q19.gameObject.SetActive(true);
		}
		//20
		if(save.getQuest20Received()){
			harken20.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest20Completed()){
			btn_q20.gameObject.SetActive(true);
		}
		//21
		if(save.getQuest21Received()){
			// Last pair: received shows harken21.
			harken21.GetComponent<Renderer>().enabled = true;
		}else if(save.getQuest21Completed()){
			// Completed and unclaimed activates btn_q21, which pays 50.
			btn_q21.gameObject.SetActive(true);
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
