using UnityEngine;

/// <summary>
/// A basic Game Screen Script
/// </summary>
public class GameScreen : MonoBehaviour
{
	public OTSprite Background;
	protected SpriteManager SpriteMan;
	protected bool AndroidBackPressed;
	protected string PreviousScreen = string.Empty;   // the scene you come from - used in backbutton scenarios
	
	// Use this for initialization
	protected virtual void Start ()
	{
		// Created before SetupBackground, which reads its current screen size.
		SpriteMan = new SpriteManager();
		SetupBackground();
	}
	
	protected void GoToPreviousScene()
	{
		// An empty previous screen marks a root screen, so back quits the app.
		if (PreviousScreen != string.Empty)
			Application.LoadLevel(PreviousScreen);
		else
			Application.Quit();
	}
	
	protected void UpdateAndroidBackButton() // hardware abstraction
	{
		// The Android back key arrives as Escape. The flag is only ever set here; nothing in this
		// class clears it.
		if (Application.platform == RuntimePlatform.Android && 
			Input.GetKey(KeyCode.Escape))
		{
			AndroidBackPressed = true;
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		UpdateAndroidBackButton();
		if (AndroidBackPressed)
			GoToPreviousScene();
	}
	
	protected virtual void SetupBackground()
	{
		// Background must carry SpriteScreenInfo. Its reference size is scaled to the current
		// screen.
		SpriteScreenInfo info = Background.gameObject.GetComponent<SpriteScreenInfo>();
		Background.position = new Vector2(0, 0);
		Background.size = ScrnAndPos.CalculateNewBackgroundSize(info.RefSize, SpriteMan.CurrentScreenSize);
		Background.depth = Depths.GetDepth(Depths.Depth.BackgroundDepth);
	}
}
