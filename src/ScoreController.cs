using UnityEngine;

public class ScoreController : MonoBehaviour {
     /// <summary>
     /// Static, so the score is shared by every instance and kept across scene loads.
     /// </summary>
     public static int score=0;
    //The total score
    public int totalScore;
    public int highscore;
    //The actual GUIText of the score
    GUIText scoretext;
    //A sound to play
    AudioClip money;
    // Use this for initialization
    void Start () {
        //The High score becomes what ever is stored in the player prefs
        highscore = PlayerPrefs.GetInt("HighScore");

    }
	
	// Update is called once per frame
	void Update () {		
		
		//If the score is higher than the High score...
		if(score > highscore)
		{
			//The high score becomes the score...
			highscore = score;
			//So that it is saved...
			PlayerPrefs.SetInt("HighScore", highscore);
		}
		
		
        /*Below are input commands to simulate the score being increased and decreased. 
         * Fire1 is CTRL and Fire2 is ALT
         * */
		
		if(Input.GetButtonDown("Fire1"))
        {
		// Fire1 takes priority. If both buttons go down in the same frame, only AddScore runs.
		AddScore();
		}
		else if(Input.GetButtonDown("Fire2"))
        {
		DeduceScore();
		}
        
        
		
    }

    public void AddScore()
    {
        score += 10;
    }
    /// <summary>
    /// Subtracts ten with no floor, so the score can go negative. The high score is never lowered.
    /// </summary>
    public void DeduceScore()
    {
        score -= 10;
    }
}
