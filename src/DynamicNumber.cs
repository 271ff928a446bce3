/*
 * Draws an integer as a row of digit objects. Each digit's material is loaded from Resources by
 * the digit's value. One prefab instance per digit position is created on first use and cached in
 * a Hashtable, and later calls only change its material, scale and tag. Digits run leftward from
 * numberPosition, spaced by ten times the x scale. Objects are removed by destroying everything
 * that carries a given tag.
 */
using UnityEngine;
using System.Collections;

public class DynamicNumber :MonoBehaviour {
	
	Vector3 numberPosition;
	Vector3 numberScale;
    Vector3 numberRotation;
    Color numberColor;

	string numberTag;
	Hashtable numberTable;
	
	public DynamicNumber(Vector3 position,Vector3 scale,Vector3 rotation,Color color,string tag){
		numberPosition = position;
		numberScale = scale;
		numberRotation =rotation;
        numberColor = color;
		numberTag = tag;
		numberTable = new Hashtable ();
	}


	public void setNumberPosition(Vector3 position){
		numberPosition = position;
	}
	public void setNumberScale(Vector3 scale){
		numberScale = scale;
	}

	public void dispDynamicNumber(int score){
		string scoreString = score.ToString();
		for(int i = 0,l = scoreString.Length; i < l; i++){
			// place counts from 1 at the ones digit, and the loop runs once per character of the
			// score's text.
			float place = i+1;
			 
			
			//スコアの1の位を計算
			float digit = score % Mathf.Pow(10,place)/ Mathf.Pow(10,place-1);
			
			
			// For score 472 and i = 1: 472 % 100 = 72, divided by 10 gives 7.2, floored to 7, so
			// the material number7 is loaded.
			Material material;
			//スコアの桁数によって画像をする
			material = Resources.Load("Materials/DynamicNumber/number" + Mathf.Floor(digit).ToString()) as Material;
            // Setting the color on the loaded material changes that shared asset, so every digit
            // that uses it shows the latest color.
            material.color = numberColor;
			
			//前に出したものがあるか
			GameObject tmpNumber = (GameObject)numberTable[i.ToString()];
			//もしなければ
			if(tmpNumber == null ){
                    
				GameObject prefabNumber;
				
				prefabNumber = Resources.Load("Prefab/number" ) as GameObject;
				// Digit i sits i steps left of numberPosition, each step ten times the x scale; a
				// scale of 0.5 puts the tens digit 5 units left.
				float x = numberPosition.x - (numberScale.x * 10 )*i;
				tmpNumber =Instantiate(prefabNumber ,new Vector3(x,numberPosition.y,numberPosition.z),Quaternion.Euler(numberRotation)) as GameObject;
				// Keys are digit indexes, so later calls reuse these objects and only swap their
				// material; a destroyed digit's entry is replaced.
				numberTable[i.ToString()] = tmpNumber;
				
			}
			tmpNumber.renderer.material = material;  
			tmpNumber.transform.localScale = numberScale;
			tmpNumber.tag = numberTag;

        }
            
	}

	public void dynamicNumberAllDestroy(string tag){
		// FindGameObjectsWithTag returns an empty array when nothing matches, so the loop then
		// runs zero times. Destroy takes effect at the end of the frame.
		if(GameObject.FindGameObjectsWithTag(tag) != null){
			GameObject[] g = GameObject.FindGameObjectsWithTag(tag);
			for(int i = 0; i < g.Length; i++){
				Destroy(g[i]);
			}
		}
	}

}
