/*
 * Shows this object's renderer while a depth-1 sprite named with "z" or "Z" lies more than 700
 * units left of the view. It also blinks the sprite through alpha once per second; unlike the
 * centre and right indicators, it does not move itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClipireStanga : MonoBehaviour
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
        others = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
        foreach (OTSprite o in others)
        {
            x = OT.view.position.x;
            if (o.name.StartsWith("z") || o.name.StartsWith("Z"))
            {
                if (o.depth == 1)
                {
                    // This is a strict test: with the view at 1000 a sprite must sit below 300,
                    // and one exactly at 300 is not counted.
                    if (o.position.x < x - 700)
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
                l.Clear();
            }

        }
    }

    /// <summary>
    /// Runs one second in all, hidden for the second half; then waitActive clears so Update can
    /// start the next cycle and empty the list.
    /// </summary>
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
