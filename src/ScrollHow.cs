/*
 * Uses the same drag-and-momentum vertical scrolling as the level list, but over a fixed range
 * from -6.1 to 5.4 with no item-count check. On start it reports full progress for the
 * SetUpGame.howPlay achievement through Unity's Social API.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class ScrollHow : MonoBehaviour {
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

        // 100 marks the achievement complete; the callback ignores whether the report succeeded.
        Social.ReportProgress(SetUpGame.howPlay, 100, (bool success) => { });
    }

    void Update()
    {
        if (!isStop)
        {
            if (isDrag)
            {
                float offsetPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
                speed = offsetPos - beginPosition;
                // Pointer movement beyond 0.5 units in one frame is capped so a fast swipe cannot
                // throw the content too far.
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
                speedDecrease = speed / 2;
                beginPosition = offsetPos;
            }

            if (Mathf.Abs(speed) > 0)
            {
                isMove = true;
                // The move uses no deltaTime, so travel per second depends on frame rate; the
                // decay does use deltaTime, so a fling still ends after about two seconds.
                position.y += speed;
                speed -= speedDecrease * Time.deltaTime;
                if (Mathf.Abs(speed) < Mathf.Abs(speedDecrease * Time.deltaTime))
                {
                    speed = 0;
                    speedDecrease = 0;
                }

                if (position.y <= -6.1f)
                {
                    position.y = -6.1f;
                }
                else if (position.y >= 5.4f)
                {
                    position.y = 5.4f;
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
        beginPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        isDrag = true;
        // A new press clears any earlier Stop call and any leftover momentum.
        isStop = false;
        speed = 0;
        speedDecrease = 0;
    }

    public void OnMouseUp()
    {
        isDrag = false;
        isMove = false;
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
