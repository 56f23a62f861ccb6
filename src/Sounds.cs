using UnityEngine;

public class Sounds : MonoBehaviour

{
	//Sounds Section
	public AudioClip Break;
	public AudioClip SoftCrash;
	public AudioClip HardCrash;
	public AudioClip Break2;
	public AudioClip Head2Head;
	public AudioClip[] Levels;
	
	public AudioClip Idle;
	public AudioClip GameLose;
	
	public AudioClip LoseHeart;
	
	public AudioClip MainMenu;
	public AudioClip VideoSound;
	// -----------

	public AudioClip[] MatchCardSound; // Array for the Card Match Sounds.
	public Texture2D[] MatchCard; // Array for the Card Members.
	// ---------

	void Start()

	{


	}

	void Update()

	{

	}

	//Functions Section

	/// <summary>
	/// Play Break Sound in GameScene.
	/// </summary>
	public void Play_Break()
	{
		
		// GetInt returns 0 for a missing "Sound" key, so effects stay silent until it is saved as
		// 1. PlayClipAtPoint uses a temporary source at the camera, so effects overlap and leave
		// the music playing.
		if(PlayerPrefs.GetInt("Sound")==1)
			
			AudioSource.PlayClipAtPoint(Break,Camera.main.transform.position);
	}
	
	//---
	/// <summary>
	/// Play Soft Crash Sound in GameScene.
	/// </summary>
	public void Play_SoftCrash()
	{
		
		if(PlayerPrefs.GetInt("Sound")==1)
			
			AudioSource.PlayClipAtPoint(SoftCrash,Camera.main.transform.position);
	}
	
	//---
	/// <summary>
	/// Plays the hard crash sound in GameScene.
	/// </summary>
	public void Play_HardCrash()

	{
		
		if(PlayerPrefs.GetInt("Sound")==1)
			
			AudioSource.PlayClipAtPoint(HardCrash,Camera.main.transform.position);
	}

	/// <summary>
	/// Play the break2 sound in GameScene
	/// </summary>
	public void Play_Break2()
	{
		
		if(PlayerPrefs.GetInt("Sound")==1)
			
			AudioSource.PlayClipAtPoint(Break2,Camera.main.transform.position);
	}

	//---
	/// <summary>
	/// Play Heads Collision Sound.
	/// </summary>
	public void Play_Head2Head()
	{
		// Music needs "Sound" at 1 too, while "Music" counts as on when never saved. All themes
		// share this object's single AudioSource, so starting one replaces the other.
		if(PlayerPrefs.GetInt("Sound")==1 && PlayerPrefs.GetInt("Music",1)==1)
		{
			audio.Stop();
		 
		audio.clip = Head2Head;
		
		audio.Play();
		}
	}

	//---
	/// <summary>
	/// Play Levels Theme Sound.
	/// </summary>
	public void Play_Levels(int l)
	{
		if(PlayerPrefs.GetInt("Sound")==1 && PlayerPrefs.GetInt("Music",1)==1)
		{
			// l must be a valid index into Levels.
			audio.clip = Levels[l];
			
			audio.Play();
		}
	}
	
	
	//---

		public void Play_Idle()
		{
			if(PlayerPrefs.GetInt("Sound")==1 && !GameManager.isGameOver)
			{
				AudioSource.PlayClipAtPoint(Idle,Camera.main.transform.position);
			}
		}


	
	//---
	/// <summary>
	/// Play Game Lose Theme.
	/// </summary>
	public void Play_GameLose()

	{
		if(PlayerPrefs.GetInt("Sound")==1 && PlayerPrefs.GetInt("Music",1)==1)
		{
			audio.clip = GameLose;
			
			audio.Play();
		}
	}
	//---
	
	/// <summary>
	/// Plays the video sound.
	/// </summary>



	public void Play_Video()
	{
		if(PlayerPrefs.GetInt("Sound")==1 && PlayerPrefs.GetInt("Music",1)==1)
		{
			audio.clip = VideoSound;
			audio.Play();
		}
	}
	//---
	/// <summary>
	/// Plays the lose heart sound in GameScene.
	/// </summary>
	public void Play_LoseHeart()
		
	{
		
		if(PlayerPrefs.GetInt("Sound")==1)
			
			AudioSource.PlayClipAtPoint(LoseHeart,Camera.main.transform.position);
		
		
		
	}

	//---
	/// <summary>
	/// Plays the main menu theme music.
	/// </summary>
	public void Play_MainMenu()
	{
		if(PlayerPrefs.GetInt("Sound")==1 && PlayerPrefs.GetInt("Music",1)==1)
		{
			audio.clip = MainMenu;
			audio.Play();
		}
	}
	//---
	/// <summary>
	/// Stop the play of Main Menu Music.
	/// </summary>
	public void Stop_MainMenu()

	{
		// Stops whichever clip the shared source holds, with no settings check.
		audio.Stop();
	}

	//Arrays functions
	public void Play_MatchCardSound(Texture card)
	{
		// For a small array, simple linear search should work fine.
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			// MatchCard and MatchCardSound are paired by index, so MatchCard needs at least as
			// many entries.
			for ( int i = 0; i <MatchCardSound.Length;i++)
		 {
			// Checks if the name of this sound is equal to the name of the sound in the sound array. If so then it plays that sound.
			if(card.name==MatchCard[i].name)
			 
			{AudioSource.PlayClipAtPoint(MatchCardSound[i],Camera.main.transform.position);
				// Only the first texture with a matching name plays; no match plays nothing.
				return;
			}
			
		 }
		}


	}
	
}
