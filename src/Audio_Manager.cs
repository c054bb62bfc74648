/*
 * Holds one shared Instance, destroying later duplicates, plus sound and music on/off flags that
 * the toggle methods flip; menu button presses play the select clip.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Audio_Manager : MonoBehaviour
{
	public static Audio_Manager	Instance;

    public AudioSource		Music;
	public AudioSource	 	Menu_Select;
	public bool				isPlayingSound;
	public bool 			isPlayingMusic;

	// Use this for initialization
	void Start()
	{
		// Both features start enabled.
		isPlayingSound	= true;
		isPlayingMusic	= true;
	}

	void Awake()
	{
		if(!Instance)
		{
			Instance = this;
			// Keeps the Music source's object alive across scene loads.
			DontDestroyOnLoad(Music);
		}
		else
		{
            Destroy(gameObject);
        }
	}

	public void Toggle_Sound()
	{
		// Only the flag flips; no source is muted here.
		if (isPlayingSound)
		{
			isPlayingSound = false;
		}
		else
		{
			isPlayingSound = true;
		}
	}

	public void Toggle_Music()
	{
		if (isPlayingMusic)
		{
			isPlayingMusic = false;
		}
		else
		{
			isPlayingMusic = true;
		}
	}

	public void Menu_Button_Press()
	{
		Menu_Select.Play();
	}
	// Update is called once per frame
	void Update()
	{
      
    }
}
