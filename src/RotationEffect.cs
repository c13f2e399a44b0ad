/*
 * Each touch tilts the sprite randomly by 15 or -15 degrees, and 0.1 seconds later rotation
 * returns to 0 and Finished is raised. Touches within that window schedule extra restores, so
 * Finished fires once per touch.
 */
using UnityEngine;

public class RotationEffect : MonoBehaviour 
{
    private OTSprite _sprite;
    public event EffectFinishedHandler Finished;

    public void Start()
    {
        _sprite = GetComponent<OTSprite>();
    }

    public void Update()
    {
        if (OT.Touched(_sprite))
        {
            int i = Random.Range(0, 2);
            if (i == 0)
                _sprite.rotation = 15;
            else
                _sprite.rotation = -15;
            Invoke("restore", 0.1f);
        }
    }

    private void restore()
    {
        _sprite.rotation = 0;
        if (Finished != null)
            Finished();
    }
}
