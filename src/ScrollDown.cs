/*
 * Scrolls a list of level items vertically by drag, with momentum after release. While dragging,
 * each frame's pointer movement becomes the speed. That speed is added to y every frame and then
 * decays linearly to zero. y is kept between 0 and a limit that grows with
 * SetUpGame.currKat.LevelItems.Count.
 */
using UnityEngine;

public class ScrollDown : MonoBehaviour {
    bool isStop;
    bool isDrag = false;
    float beginPosition, speed;
    Vector3 position;
    public bool isMove;
    float speedDecrease;

    void Start()
    {
        position = transform.position;
        speed = 0;
        speedDecrease = 0;
    }

    void Update()
    {
        if (!isStop)
        {
            if (isDrag)
            {
                float offsetPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
                speed = offsetPos - beginPosition;
                // speed is a distance per frame, not per second, so it is capped at 0.5 units
                // either way.
                if (Mathf.Abs(speed) > 0.5f)
                {
                    if (speed > 0)
                    {
                        speed = 0.5f;
                    }
                    else
                    {
                        speed = -0.5f;
                    }
                }
                // Half the release speed is removed each second, so any fling stops in about two
                // seconds; a speed of 0.4 loses 0.2 per second.
                speedDecrease = speed / 2;
                beginPosition = offsetPos;
            }

            if (Mathf.Abs(speed) > 0)
            {
                isMove = true;
                position.y += speed;
                speed -= speedDecrease * Time.deltaTime;
                // Once one frame's decrement would overshoot zero, motion stops outright instead
                // of reversing.
                if (Mathf.Abs(speed) < Mathf.Abs(speedDecrease * Time.deltaTime))
                {
                    speed = 0;
                    speedDecrease = 0;
                }

                if (position.y <= 0)
                {
                    position.y = 0;
                }
                else if (position.y >= -7.6f + SetUpGame.currKat.LevelItems.Count * 1.9f)
                {
                    position.y = -7.6f + SetUpGame.currKat.LevelItems.Count * 1.9f;
                }
                transform.position = position;
            }
            else
            {
                isMove = false;
            }
        }
    }

    public void OnMouseDown()
    {
        // With four or fewer items the list fits on screen and presses are ignored.
        if (SetUpGame.currKat.LevelItems.Count > 4)
        {
            beginPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            isDrag = true;
            isStop = false;
            speed = 0;
            speedDecrease = 0;
        }
    }

    public void OnMouseUp()
    {
        if (SetUpGame.currKat.LevelItems.Count > 4)
        {
            isDrag = false;
            isMove = false;
        }
    }

    public void Stop()
    {
        isStop = true;
    }

    public bool getMove()
    {
        return isMove;
    }
}
