/*
 * Persists a six-character progress string in PlayerPrefs under one key. On the first run, loading
 * seeds it with all zeros and stores it at once. Each save rewrites one character and stores the
 * whole string again. Helpers can wipe all stored keys or mark every entry as set.
 */
using UnityEngine;
using System;
    
                                                    //■GameDataManagerクラス
public class GameDataManager : MonoBehaviour {
	//最大コレクション数
	public const int MaxResults = 6;

		//リザルトページ
	[HideInInspector]
	public  int			ResultsNo;
	
		//SceneMove
	[HideInInspector]
    public bool SceneMoveFlg;											//シーンを選択画面に戻せるフラグ
	[HideInInspector]
	public string		PrsData;
	private string		PrsDataInit = "000000";
	private string		PrsDataMAX = "111111";
	private string		PrsDataName = "GalleryData";
	
	
		// Use this for initialization
	public void LOADGameData () {
	                                                    //■GameDataロードクラス。
			//初回起動はTrue判定→データがセットされていない。
		if(!PlayerPrefs.HasKey(PrsDataName)) {	//PlayerPrefsの値がなかったら
				//Init値を設定する
			
			PrsData = PrsDataInit;
			// Storing the initial value right away means later runs take the load branch.
			SetPrsData();
			Debug.Log(this.GetType().FullName + ": Init Text Load");
		}else{									//PlayerPrefsの値があったら
				//SETしてある情報をロードする
			
			GetPrsData();
			Debug.Log(this.GetType().FullName + ": Text Load OK");
		}
	}
	/// <summary>
	/// Index must be from 0 to PrsData.Length-1, or Substring throws; Index 2 with '1' turns 000000
	/// into 001000. LOADGameData must have run first so that PrsData is set.
	/// </summary>
	public void SAVEGameData (int Index, char Data) {
		
			//ComicsRead
		PrsData = PrsData.Substring(0, Index) + Data + PrsData.Substring(Index + 1);
        SetPrsData();
	}
	
	
		//PlayerPrefsセット（プライベート関数）
	private void SetPrsData()
	{
		// SetString only updates the value in memory; PlayerPrefs writes to disk on Save or a
		// normal quit.
		PlayerPrefs.SetString(PrsDataName, PrsData); //保存するNameの値を格納する
		Debug.Log("Save_PrsData=" + PrsData);
	}	
	
		//PlayerPrefsゲット（プライベート関数）
	private void GetPrsData()
	{
		PrsData = PlayerPrefs.GetString(PrsDataName); //保存したNameの値を取得する
		Debug.Log("Load_PrsData=" + PrsData);
	}


	public void deleteAllPlayerPrefs(){
		Debug.Log("deleteAllPlayerPrefs");
		// Clears every PlayerPrefs key, not just this one, and leaves PrsData in memory unchanged
		// until the next load.
		PlayerPrefs.DeleteAll ();

	}

	public void setAllPlayerPrefs(){
		Debug.Log("setAllPlayerPrefs");
		// Marks all six entries as set and saves them at once.
		PrsData=PrsDataMAX;
		SetPrsData();

	}
}
