/*
 * Stretches this object's sprite once, at Start, to exactly cover the main orthographic camera's
 * view, scaling each axis separately.
 */
using UnityEngine;

public class ResizeSpriteToScreen : MonoBehaviour 
{
	SpriteRenderer sr;
	float width;
	float height;
	float worldScreenHeight;
	float worldScreenWidth;

    // Use this for initialization
    void Start ()
    {
        ResizeSprite();
    }

	void ResizeSprite() 
	{
		sr = GetComponent<SpriteRenderer>();

		if (sr == null) return;

		//reset scale
		transform.localScale = new Vector3 (1, 1, 1);

		width = sr.sprite.bounds.size.x;
		height = sr.sprite.bounds.size.y;

		//world height is the orthographic size x2
		worldScreenHeight = Camera.main.orthographicSize * 2.0f;

		// Orthographic size 5 gives height 10; on a 1920×1080 screen, width is 10 / 1080 × 1920 ≈
		// 17.78.
		worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

		transform.localScale = new Vector3 (worldScreenWidth / width, worldScreenHeight / height, 1);


	}
}
