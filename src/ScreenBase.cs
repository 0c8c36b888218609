/*
 * Base screen that subclasses customise by overriding type, music clip, volume, init and back
 * handling. Start plays background music and then reports the screen as loaded.
 */
using UnityEngine;

public class ScreenBase : MonoBehaviour
{
    public virtual EScreen GetScreenType()
    {
        return EScreen.invalid;
    }

    public virtual void  Init(object init_params)
    {
        
    }

    public virtual string GetBackGroungClipName(){
		return "game_music";

	}

	public virtual float GetBackGroungVolume(){
		return 1.0f;
	}

	public virtual void Start()
	{
		SoundManager.PlayBackgroundMusic();
		ScreenManager.ScreenIsLoaded(GetScreenType());
	}

	public virtual void OnBack(){
	}

	void Update()
	{
		// Escape, which is also the Android back key, routes to OnBack.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			OnBack();
		}
	}

	public virtual bool CanCloseScreen()
	{
		return true;
	}


}
