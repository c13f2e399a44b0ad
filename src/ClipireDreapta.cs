/*
 * Rides 540 units right of the view each frame and shows its renderer while a depth-1 sprite named
 * with "z" or "Z" lies more than 700 units right of the view. It also blinks the sprite through
 * alpha once per second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClipireDreapta : MonoBehaviour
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
        transform.position = new Vector2(OT.view.position.x + 540, transform.position.y);

        others = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
        foreach (OTSprite o in others)
        {
            x = OT.view.position.x;
            if (o.name.StartsWith("z") || o.name.StartsWith("Z"))
            {
                if (o.depth == 1)
                {
                    // The test uses the view's x, not this object's: with the view at 1000 the
                    // sprite must be past 1700, even though this object stands at 1540.
                    if (o.position.x > x + 700)
                    {
                        l.Add(o.position.x);
                    }
                }
            }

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
                // The list is cleared about once per second, so the renderer can stay on for up to
                // a second after the last match.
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
