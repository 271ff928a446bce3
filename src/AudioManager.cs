/*
 * Holds the scene's BGM and sound-effect AudioSources, assigned in the Inspector, and plays them
 * by name. Each play first stops all four sources, so only one of them is heard at a time. The
 * static instance gives other code one place to reach them.
 */
using UnityEngine;
using System.Collections.Generic;


public class AudioManager : MonoBehaviour {

	//BGM再生クラスインスタンス
	[System.Serializable]
	public class AudioBGMClass {
		public AudioSource BGM_GameMain;
		public AudioSource BGM_MainSound01;

	}
	[SerializeField]
	public AudioBGMClass			AudioBGM;
	//SE再生クラスインスタンス
	[System.Serializable]
	public class AudioSEClass {
		public AudioSource SE_Button;
		public AudioSource SE_GameStart;
	}
	[SerializeField]
	public AudioSEClass				AudioSE;
	
	public class AudioControl {
	}

	// シーン内での再生音のシングルトン化（再生の一括停止ために使用）
	public static  AudioManager instance;

	// Awakeでシングルトン対象のインスタンスとして処理
	void Awake(){
		Debug.Log ("AudioManager_Start");
		// Each Awake overwrites the static field, so the AudioManager that woke last is the one
		// reached through instance.
		instance = this;
	}

	void SetSoundComponent () {	}
	

//音楽の管理
	static Dictionary<string,int> ad;

	
	/// <summary>
	/// Stops all four sources in turn, BGM and effects alike.
	/// </summary>
	public void allSoundStop () {
			AudioBGM.BGM_GameMain.Stop();
			AudioBGM.BGM_MainSound01.Stop();
             AudioSE.SE_Button.Stop();
            AudioSE.SE_GameStart.Stop();

	}

	//音楽呼び出し
	public  void SoundPlay(string SoundName){
	
		switch(SoundName){
		case "BGM_GameMain" :
			// A sound that is already playing is left running rather than restarted, so asking for
			// it again does not cut it off or stop the others.
			if( AudioBGM.BGM_GameMain.isPlaying==false){
				allSoundStop ();
				AudioBGM.BGM_GameMain.Play();
			}	
		break;
		case "BGM_MainSound01" :
			// Each name stops all sound and starts only when not already playing; an unknown
			// name does nothing.
			if( AudioBGM.BGM_MainSound01.isPlaying==false){
				allSoundStop ();
				AudioBGM.BGM_MainSound01.Play();
			}
		break;
		case "SE_Button" :
			if( AudioSE.SE_Button.isPlaying==false){
				allSoundStop ();
                AudioSE.SE_Button.Play();
			}
			break;
        case "SE_GameStart":
            if (AudioSE.SE_GameStart.isPlaying == false)
            {
                allSoundStop();
                AudioSE.SE_GameStart.Play();
            }
            break;
		}
	}

}
