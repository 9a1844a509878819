using UnityEngine;

public class ScreenMessage : MonoBehaviour
{
	
	public GUIStyle font;
	public string message;
	public Vector2 messagePosition;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnGUI()
	{
		// Font size and position go through AppController.getMWidth and getMHeight rather than raw
		// pixels.
		font.fontSize = (int)AppController.getMWidth(50.0f);
		GUI.Label(new Rect(AppController.getMWidth(messagePosition.x),AppController.getMHeight(messagePosition.y),0.0f,0.0f) , message , font   );
	}
}
