/*
 * On click, if the button is marked always usable or the global button flag is on, it sends
 * functionName as a message to a target object, which defaults to this object's root. The form of
 * the argument depends on which Inspector values are set.
 */
using UnityEngine;
                                                    //■GameButtonManagerクラス
public class GameButtonManager : MonoBehaviour {
		// 呼び出す関数のあるオブジェクト
	[SerializeField]
		GameObject	TargetObj;
		
		// 呼び出す関数
	public	string		functionName;
		// オーバーロード対応用引数
	public	int			intArgument;
	public	string		strArgument;
	public	bool		arrFlg;
		// ボタンを有効にしておくか？（外部で設定用）
	[SerializeField]
	private bool		DoNotUseflags;
		
		
	void	OnClick(){
		if( (DoNotUseflags == true) || (GameManager.MsGameButtonFlg() == true) ){
			// An empty name returns before the target is resolved.
			if (functionName == string.Empty) return;
				// 設定がなければ自分のトップオブジェクトにする
			if (TargetObj == null) {
				TargetObj = transform.root.gameObject;
			}
				// 文字列を使った呼び出し ( TargetObjに対して functionName を呼び出す)
			if(intArgument != 0 && strArgument != string.Empty || arrFlg == true){
				string intText = intArgument.ToString();
				string[] strArray = {intText, strArgument};
				TargetObj.SendMessage(functionName,strArray);
			}else if(intArgument != 0){
				// Zero counts as no integer, so a value of 0 is never sent as an argument.
				TargetObj.SendMessage(functionName,intArgument);
			}else if(strArgument != string.Empty){
				TargetObj.SendMessage(functionName,strArgument);
			}else{
				TargetObj.SendMessage(functionName);
			}
		}
	}
}
