/*
 * Shows this object's renderer while any sprite whose name starts with lowercase "z" sits at depth
 * 0 more than 700 units right of the view. It also blinks the sprite through alpha once per
 * second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Clipire : MonoBehaviour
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
            if (o.name.StartsWith("z"))
            {
                if (o.depth == 0)
                {
                    if (o.position.x > x + 700)
                    {
                        // Positions pile up across frames and only the clear below empties the
                        // list, so one matching sprite keeps the renderer on until the next clear.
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

            // StartCoroutine runs Wait up to its first yield at once, so waitActive is already
            // true for the next sprite and the clear happens once per second, not once per sprite.
            if(!waitActive)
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
