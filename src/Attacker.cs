/*
 * Deals one point of damage to Player.currentHealth every four seconds once this sprite has spent
 * over four seconds in total at depth 1; _timer is never reset, so later damage is paced only by
 * Wait.
 */
using UnityEngine;
using System.Collections;

public class Attacker : MonoBehaviour
{
    private float _timer;
    private bool waitActive = false;
    private OTSprite _sprite;
    OTSprite[] others;

    void Start()
    {
        _sprite = GetComponent<OTSprite>();
    }

    void Update()
    {
        if (_sprite.depth == 1)
        {
            _timer += Time.deltaTime;
            if (_timer > 4 && !waitActive)
            {
                Player.currentHealth -= 1;
                StartCoroutine(Wait());
            }
        }
    }

    IEnumerator Wait()
    {
        waitActive = true;
        yield return new WaitForSeconds(4);
        waitActive = false;
    }


}
