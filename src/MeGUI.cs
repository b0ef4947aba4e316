/*
 * Shows a plain Me box across the real screen size while MainGUI.MeBoolean is set; the close
 * button or Escape clears that flag and brings back the main menu.
 */
using UnityEngine;

[System.Serializable]
public class MeGUI : MonoBehaviour
{
	public GUISkin skin;
	Texture bClose;
	// Use this for initialization
	public virtual void Start () {
	bClose=(Texture)Resources.Load("Close");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void OnGUI ()
	{
		if(MainGUI.MeBoolean==true)
		{
			GUI.BeginGroup(new Rect(0,0,Screen.width,Screen.height));
				GUI.Box(new Rect(20,20,Screen.width-40,Screen.height-40),"Me");
				GUI.DrawTexture(new Rect(5,10,bClose.width,bClose.height), bClose);
				if(GUI.Button(new Rect(5,10,bClose.width,bClose.height),"",skin.customStyles[0]))
				{
					MainGUI.MeBoolean=false;
					MainGUI.MainBoolean=true;
				}
			GUI.EndGroup();
		}
		if(MainGUI.MeBoolean==true && Input.GetKeyDown(KeyCode.Escape))
		{
			MainGUI.MeBoolean=false;
			MainGUI.MainBoolean=true;
		}
	}
	public virtual void Main(){}
}
