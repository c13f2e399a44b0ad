/*
 * When this sprite is touched while PauseGame.pause is set, finds every OTSprite in the scene by
 * exact name and shows, with input enabled, the pause-menu set, while hiding, with input disabled,
 * the in-game set and the quit-confirmation set.
 */
using UnityEngine;

public class ContinuePlaying : MonoBehaviour
{
    private OTSprite _sprite;
    /// <summary>
    /// Entries are compared to GameObject names with case-sensitive equality.
    /// </summary>
    private string[] _onPause = new string[] { "Menu", "PauseTitle", "Replay", "Music", "Sound", "Quit", "Resume" };
    private string[] _onGame = new string[] { "HUD", "gun", "Pause", "leftClick", "rightClick" };
    private string[] _wannaQuit = new string[] { "AreYouSUre?", "Yes", "No" };

    private void Start()
    {
        _sprite = GetComponent<OTSprite>();
    }

    private void Update()
    {
        // Touches while PauseGame.pause is false are ignored.
        if (OT.Touched(_sprite) && PauseGame.pause)
        {
            continueToPlay();
        }
    }

    private void continueToPlay()
    {
        // Every active OTSprite is scanned on each call.
        OTSprite[] sprites = Object.FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
        foreach (OTSprite sprite in sprites)
        {
            foreach (string pauseName in _onPause)
            {
                if (sprite.name.Equals(pauseName))
                {
                    sprite.GetComponent<Renderer>().enabled = true;
                    sprite.registerInput = true;
                }
            }
            foreach (string gameName in _onGame)
            {
                if (sprite.name.Equals(gameName))
                {
                    sprite.GetComponent<Renderer>().enabled = false;
                    sprite.registerInput = false;
                }
            }
            // Runs last, so a name listed twice would end up hidden.
            foreach (string quitName in _wannaQuit)
            {
                if (sprite.name.Equals(quitName))
                {
                    sprite.GetComponent<Renderer>().enabled = false;
                    sprite.registerInput = false;
                }
            }
        }
    }
}
