/*
 * Runs one-time game setup from the first GameManager Awake, guarded by a static flag. It takes
 * the GameDataManager on the same object as the shared data instance, loads saved data, enables
 * buttons, clears SceneMoveFlg and spawns the audio manager prefab. It also holds the global
 * button flag that GameButtonManager checks before it acts.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
		//GameInitFlg（ゲーム立ち上げした後にまた呼ばれてはまずい。）
	private	static	bool			GameManagerInitFlg;
	
		//GameDataInstance
	public static	GameDataManager	GameDataInstance;
	
		//CSVLoadFlg
	public	static	bool			CSVLoadFlg;
    public const int TextLineCount = 5;
	
        //LoadText
	public	static	string[,,]	LoadText;
	
		//GameButtonFlg
	private static	bool			GameButtonFlg;

	public static bool GamePlayFlg = false;

	public void Awake ()
	{                                            //すべてのGameObjectがUpdate処理する前に読まれる関数
		if(GameManagerInitFlg == false)							//GameManagerInitが行われているかフラグで判別
		{
			Debug.Log("GameManager >> GameInit");
			GamePlayFlg = true;
			//初期化
			
			GameDataInstance = transform.GetComponent<GameDataManager>();	//GameDataInstanceにGameDataのComponent情報を格納
			//GameDataを読み込む
			GameDataInstance.LOADGameData();
			//GameButtonFlgをONにする
			MsGameButtonFlg(true);
			// Once this is set, GameManager Awakes in later scenes skip the whole block.
			GameManagerInitFlg = true;								//GameManagerInitFlgをTrueにして、
			//SceneMoveFlgを解除しておく。
			GameDataInstance.SceneMoveFlg = false;
			// The prefab is loaded by path under a Resources folder; the AudioManager it spawns
			// sets AudioManager.instance in its own Awake.
			GameObject manager = (GameObject)Resources.Load("Prefabs/Audio/AudioManager", typeof(GameObject));
			Instantiate(manager, new Vector3(6,0,0), Quaternion.identity);
			
		}
	}
	
		//---GameButtonManagerクラス---
		
	public static bool MsGameButtonFlg()	//GameButtonのフラグを取得する
	{
		return	GameButtonFlg;	//GameButtonFlgを返す。
	}
	
	public static void MsGameButtonFlg(bool Flg)//GameButtonのフラグを設定する
	{
		GameButtonFlg = Flg;	//GameButtonフラグを設定する。
	}

}
