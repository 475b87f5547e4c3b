/*
 * Cycles an Image through SpriteList, advancing one sprite every Gap frames and wrapping to the
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimImage : MonoBehaviour
{
    private Image _image;

    public Sprite[] SpriteList;
    public int Gap = 10;

    private int _index = 0;

    void Start()
    {
        _image = GetComponent<Image>();
    }
    void Update()
    {
        if (null == SpriteList || SpriteList.Length == 0)
            return;

        // Gap must be nonzero; with Gap 10 and three sprites, frames 10, 20 and 30 show sprites 1,
        // 2 and 0.
        if (Time.frameCount % Gap == 0)
        {
            _index++;

            if (_index >= SpriteList.Length)
            {
                _index = 0;
            }

            _image.sprite = SpriteList[_index];
        }
    }
}
