/*
 * Holds a level's number and its coin and geldscheine values; on Start it clears the savepoint's
 * collected coins, records this level as the last one played, and raises the stored player level
 * if this one is higher (stored 3, levelNumber 5 gives 5).
 */
using UnityEngine;

public class level : MonoBehaviour {

	public player pl;
	public int levelNumber;
	public int value_coin;
	public int value_geldscheine;
	public int playerValue;


	// Use this for initialization
	void Start () {

		pl.getSavepoint().setPlayerCollectedCoins(0);

		pl.getSavepoint().setLastLevel(levelNumber);

		if(levelNumber > pl.getSavepoint().getPlayerLevel()){
			pl.getSavepoint().setPlayerLevel(levelNumber);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	public int getValueCoin(){
		return value_coin;
	}

	public int getValueGeldscheine(){
		return value_geldscheine;
	}

	public int getLevelNumber(){
		return levelNumber;
	}
}
