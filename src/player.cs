/*
 * Drives the player in a level. Each frame it follows the mouse horizontally, clamps its position,
 * redraws the coin count and heart icons, and ticks the invincibility and projectile timers.
 * Collisions, told apart by tag, add pending coins, cost or restore hearts, change speed or end
 * the run. Losing the last heart or reaching the win zone writes coins, level and hearts to the
 * savepoint found on Start and changes scene. Upgrade flags read from the savepoint at Start set
 * maximum hearts, heart pickups, invincibility after a hit and automatic projectiles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class player : MonoBehaviour {

	public level levelstage;
	public savepoint save;

	Touch touch;

	float x, y;
	float speed;
	bool levelStarted;

	private int coins;
	/// <summary>
	/// Coins picked up but not yet shown; Update moves them into coins a few per frame.
	/// </summary>
	private int coins_counter;

	public Text text_coins;

	public AudioSource source;

	private int hp;
	/// <summary>
	/// Default maximum, raised to 6 or 8 by checkForUpgrades; changeEnergie clamps hp to it.
	/// </summary>
	private int hp_max = 5;

	private bool isInvincible;
	/// <summary>
	/// Frames of invincibility after a hit; reset to 125 each time it runs out.
	/// </summary>
	private int invincibleTimer = 125;

	private bool geschossIsActive;
	/// <summary>
	/// While geschossIsActive, a geschoss prefab is instantiated from Resources every 60 frames.
	/// </summary>
	private int geschossTimer = 60;

	private bool gotDamage;

	// Use this for initialization
	void Start () {

		save = (savepoint)FindObjectOfType(typeof(savepoint));

		speed = 0.085f;
		coins = 0;

		hp = hp_max;


		// Runs after hp = hp_max because it overwrites both values when a heart upgrade is owned.
		checkForUpgrades();

		// Hides heart slots 6 to 8; checkEnergie switches them back on once hp reaches them.
		disableExtraHearts();

		if(save.getMusic()){
			source.Play();
		}



	}

	// Update is called once per frame
	void Update () {

		if(isInvincible){
			invincibleTimer--;
			if(invincibleTimer <= 0){
				isInvincible = false;
				invincibleTimer = 125;
				GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("ownTank");
			}
		}

		if(geschossIsActive){
			geschossTimer--;
			if(geschossTimer <= 0){
				geschossTimer = 60;	
				Debug.Log("Geschoss Instantiate");
				Instantiate(Resources.Load("geschoss"));
			}
		}

		//NavHandler
		currentMouse();	


		checkPosition();
		changeTexts();

		checkEnergie();

		// Drains the pending coins at a speed that depends on how many remain, keeping coins +
		// coins_counter constant. From 60: +5 per frame down to 45, then +2 per frame down to 9,
		// then +1 per frame to 0. No step can push the counter below zero.
		if(coins_counter > 0){
			if(coins_counter < 10){
				coins++;
				coins_counter--;
			} else if(coins_counter > 9 && coins_counter < 50){
				coins+=2;
				coins_counter-=2;
			} else{
				coins+=5;
				coins_counter-=5;
			}
		}
	}


	void OnCollisionEnter2D(Collision2D other){

		//COINS
		if(other.gameObject.tag == "coin"){

			// The pickup's sound plays from the pickup itself, so its renderer and collider are
			// switched off at once to stop a second pickup, and Destroy is delayed by the clip
			// length so the sound can finish.
			AudioSource sound = other.gameObject.GetComponent<AudioSource>();
			if(save.getSound()){
				sound.Play();
			}

			coins_counter += levelstage.getValueCoin();

			other.gameObject.GetComponent<Renderer>().enabled = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;
			if(save.getSound()){
				Destroy(other.gameObject, sound.clip.length);	
			}else{
				Destroy(other.gameObject);
			}

		}

		//ENEMY
		if(other.gameObject.tag == "enemy" && isInvincible == false){


			AudioSource sound = other.gameObject.GetComponent<AudioSource>();
			if(save.getSound()){
				sound.Play();
			}

			// One heart lost per hit. At zero the run's data is saved and the game over scene is
			// loaded.
			changeEnergie(-1);


			gotDamage = true;

			if(hp < 1){
				saveData();
				SceneManager.LoadScene("gameover");
			}

			// Upgrade 5 or 6 grants an invincibility window after each hit, shown by swapping the
			// sprite until the timer in Update restores it.
			if(save.getUpgrade(5) || save.getUpgrade(6)){
				isInvincible = true;
				GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("ownTankInvis");
			}


		}

		//Geldscheine
		if(other.gameObject.tag == "geldschein"){

			AudioSource sound = other.gameObject.GetComponent<AudioSource>();
			if(save.getSound()){
				sound.Play();
			}

			coins_counter += levelstage.getValueGeldscheine();

			other.gameObject.GetComponent<Renderer>().enabled = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;

			if(save.getSound()){
				Destroy(other.gameObject, sound.clip.length);	
			}else{
				Destroy(other.gameObject);
			}
		}

		//WINZONE
		if(other.gameObject.tag == "winzone"){

			// Pending coins are added in one step so saveData stores the full total.
			if(coins_counter > 0){
				coins+=coins_counter;
				coins_counter = 0;
			}

			// saveData runs first so the savepoint already holds this run's coins and level before
			// the calls that follow.
			saveData();
			save.addCollectedCoinsToCoins();
			save.checkForQuest(save.getLastLevel());
			save.loadSceneWithBar("levelCompleted");


		}

		//BOOSTER
		if(other.gameObject.tag == "booster"){

			// Boosters are only hidden and made non-colliding, not destroyed.
			speed += 0.1f;

			other.gameObject.GetComponent<Renderer>().enabled = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;

		}

		//BOOSTER NEGATIV
		if(other.gameObject.tag == "boosterNegativ"){

			speed -= 0.1f;

			other.gameObject.GetComponent<Renderer>().enabled = false;
			other.gameObject.GetComponent<Collider2D>().enabled = false;

		}

		if(other.gameObject.tag == "heartCollectable"){

			changeEnergie(1);
			Destroy(other.gameObject);
		}
	}

	/// <summary>
	/// Upgrade 2 is checked after upgrade 1, so owning both gives 8 hearts. Upgrade 3 or 4 switches
	/// on three named heart pickups, and upgrade 7 or 8 starts the projectile timer.
	/// </summary>
	void checkForUpgrades(){

		if(save.getUpgrade(1)){
			hp_max = 6;
			hp = 6;
		}
		if(save.getUpgrade(2)){
			hp_max = 8;
			hp = 8;
		}

		if (save.getUpgrade(3) || save.getUpgrade(4)) {
			GameObject.Find("collectableHeart").GetComponent<Renderer>().enabled = true;
			GameObject.Find("collectableHeart").GetComponent<Collider2D>().enabled = true;

			GameObject.Find("collectableHeart (1)").GetComponent<Renderer>().enabled = true;
			GameObject.Find("collectableHeart (1)").GetComponent<Collider2D>().enabled = true;

			GameObject.Find("collectableHeart (2)").GetComponent<Renderer>().enabled = true;
			GameObject.Find("collectableHeart (2)").GetComponent<Collider2D>().enabled = true;


		}

		if(save.getUpgrade(7) || save.getUpgrade(8)){
			geschossIsActive = true;
		}



	}

	void changeTexts(){
		text_coins.text = "" + coins;
	}

	void currentMouse(){
		//Position berechnen und echten Wert, also die Mausposition durch UnityWert ersetzen.
		x = -2.55f + 10.0f * Input.mousePosition.x / Screen.height;
		setPos(x, getY());
	}

	void thisIsTheFunctionForTouchAndTheRealSmartphone(){
		touch = Input.GetTouch(0);

		x = -2.55f + 10.0f * touch.position.x / Screen.height;
		setPos(x, getY());
	}

	/// <summary>
	/// Keeps the player within x from -2.15 to 2.15.
	/// </summary>
	void checkPosition(){
		if(getX() < -2.15f){
			setPos(-2.15f, getY());
		}

		if(getX() > 2.15f){
			setPos(2.15f, getY());
		}
	}

	/// <summary>
	/// Builds names such as "herz_voll (3)" and finds that object in the scene.
	/// </summary>
	void setHerz(string text, int value, bool b){
		GameObject.Find(text + " (" + value + ")").GetComponent<Renderer>().enabled = b;
	}

	/// <summary>
	/// Clamps the result to 0..hp_max, so healing at full hearts (5 of 5, plus 1) stays at 5.
	/// </summary>
	void changeEnergie(int value){
		hp = hp + value;

		if(hp > hp_max){
			hp = hp_max;
		}
		if(hp < 0){
			hp = 0;
		}

	}

	void setPos(float x, float y){
		transform.position = new Vector3(x, y, 0.0f);
	}

	/// <summary>
	/// Hides all eight full hearts, then shows the first hp of them; hp 3 leaves herz_voll (1) to
	/// (3) visible. enableExtraHearts gets the current hp, so slots 6 to 8 switch on once hp
	/// reaches them.
	/// </summary>
	void checkEnergie(){
		resetEnergie();
		enableExtraHearts(hp);
		for(int i = 1; i <= hp; i++){
			setHerz("herz_voll", i, true);
		}
	}

	void disableExtraHearts(){
		GameObject.Find("herz_voll (6)").GetComponent<Renderer>().enabled = false;
		GameObject.Find("herz_leer (6)").GetComponent<Renderer>().enabled = false;

		GameObject.Find("herz_voll (7)").GetComponent<Renderer>().enabled = false;
		GameObject.Find("herz_leer (7)").GetComponent<Renderer>().enabled = false;

		GameObject.Find("herz_voll (8)").GetComponent<Renderer>().enabled = false;
		GameObject.Find("herz_leer (8)").GetComponent<Renderer>().enabled = false;
	}

	void enableExtraHearts(int checkPlayerMaxHP){ 
		if(checkPlayerMaxHP >= 6){

			GameObject.Find("herz_leer (6)").GetComponent<Renderer>().enabled = true;
			GameObject.Find("herz_voll (6)").GetComponent<Renderer>().enabled = true;
		}
		if(checkPlayerMaxHP >= 7){

			
			GameObject.Find("herz_leer (7)").GetComponent<Renderer>().enabled = true;
			GameObject.Find("herz_voll (7)").GetComponent<Renderer>().enabled = true;
		}
		if(checkPlayerMaxHP >= 8){

			GameObject.Find("herz_leer (8)").GetComponent<Renderer>().enabled = true;
			GameObject.Find("herz_voll (8)").GetComponent<Renderer>().enabled = true;
		}
	}

	void resetEnergie(){
		for(int i = 1; i <= 8; i++){
			setHerz("herz_voll", i, false);
		}
	}

	public void saveData(){
		save.setPlayerCollectedCoins (coins);
		save.setLastLevel(levelstage.getLevelNumber());
		save.setPlayerHearts(hp);
	}

	public void debug(string x){
		Debug.Log(x);
	}

	public float getSpeed(){
		return this.speed;
	}

	public float getX(){
		return this.transform.position.x;
	}

	public float getY(){
		return this.transform.position.y;
	}

	public void changeX(float value){
		// The two-argument Vector3 constructor sets z to 0.
		transform.position = new Vector3(getX() + value, getY());
	}

	public bool playerGotDamage(){
		return this.gotDamage;
	}

	/// <summary>
	/// gotDamage is set on an enemy hit and is read and cleared from outside through this pair.
	/// </summary>
	public void setPlayerGotDamage(bool b){
		this.gotDamage = b;
	}

	/// <summary>
	/// Flips the flag on each call, so two calls restore the previous state.
	/// </summary>
	public void switchLevelStarted(){
		if(this.levelStarted){
			this.levelStarted = false;	
		}else
			this.levelStarted = true;
	}

	public bool isLevelStarted(){
		return this.levelStarted;
	}

	public savepoint getSavepoint(){
		return save;
	}
}
