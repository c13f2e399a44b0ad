/*
 * Keeps this object on the view's x each frame and shows its renderer while a sprite named with
 * "z" or "Z" sits at depth 1 strictly within 700 units of the view on either side. It also blinks
 * the sprite through alpha once per second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClipireCentrala : MonoBehaviour
{
    private bool waitActive = false;

    private OTSprite _sprite;
    OTSprite[] others;

    private float x;

    private List<float> l = new List<float>();

    void Start()
    {
        _sprite = GetComponent<OTSprite>();
    }

    void Update()
    {
        // Only x follows the view; y keeps its current value, and assigning a Vector2 sets z to 0.
        transform.position = new Vector2(OT.view.position.x, transform.position.y);

        others = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
        foreach (OTSprite o in others)
        {
            x = OT.view.position.x;
            if (o.name.StartsWith("z")|| o.name.StartsWith("Z"))
            {
                if (o.depth == 1)
                {
                    // Both bounds are exclusive: with the view at x = 1000, a sprite at 300 or
                    // 1700 is skipped and one at 301 counts.
                    if (o.position.x > x - 700)
                    {
                        if (o.position.x < x + 700)
                        {
                            l.Add(o.position.x);
                        }
                    }
                }
            }
            // This runs per sprite inside the loop, so the state after the last sprite wins; if no
            // sprites are found, the renderer is left as it was.
            if (l.Count > 0)
            {
                if (!GetComponent<Renderer>().enabled)
                {
                    GetComponent<Renderer>().enabled = true;
                }
            }

            else
            {
                GetComponent<Renderer>().enabled = false;
            }
            if (!waitActive)
            {
                StartCoroutine(Wait());
                l.Clear();
            }
        }
    }

    IEnumerator Wait()
    {
        waitActive = true;
        yield return new WaitForSeconds(0.5f);
        _sprite.alpha = 0;
        yield return new WaitForSeconds(0.5f);
        _sprite.alpha = 1;
        waitActive = false;
    }
}
