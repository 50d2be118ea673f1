/*
 * Pages a row of question panels horizontally. setPage must run first: it builds one slot per
 * page, 6 units apart going left, jumps to the page stored in SetUpGame.posDaftarSoal and places
 * the page indicators. A drag moves the row with the pointer. On release the row picks the nearest
 * slot, or one further on a quick flick, and glides there. It then stores the new page back and
 * lights that page's indicator.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollSoal : MonoBehaviour
{
    List<float> listPosition = new List<float>();
    bool isDrag;
    float dragRange;
    float startPosition;
    bool isReposition;
    float timeCounter;
    float currentPosition;
    float speed = 10;
    bool isNext;
    bool isPrev;
    bool isRunning;
    /// <summary>
    /// Spacing between page slots, in world units.
    /// </summary>
    public float nextRange = 6f;
    public bool isMove;
    private int PageNo;
    public GameObject allIndi;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isDrag)
        {
            dragRange = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - startPosition;
            // Counts how long the pointer has been held, so a release can tell a flick from a slow
            // drag.
            timeCounter += Time.deltaTime;
        }

        if (Mathf.Abs(dragRange) > 0 && isDrag)
        {
            isMove = true;
            Vector3 position = transform.position;
            position.x = currentPosition + dragRange;
            transform.position = position;
        }
        else
        {
            isMove = false;
        }

        if (isReposition)
        {
            // A press shorter than 0.1 s that moved more than 0.25 units counts as a flick in the
            // drag direction.
            if (timeCounter < 0.1f)
            {
                if (Mathf.Abs(dragRange) > 0.25f)
                {
                    if (dragRange > 0)
                    {
                        isNext = true;
                    }
                    else
                    {
                        isPrev = true;
                    }
                }
            }
            timeCounter = 0;
            Reposition();
            isReposition = false;
        }

        if (isRunning)
        {
            Vector3 position = transform.position;
            // Moves at a fixed 10 units per second toward the target without passing it and snaps
            // into place once it is within 0.1 units.
            position.x = Mathf.MoveTowards(position.x, currentPosition, speed * Time.deltaTime);
            if (Mathf.Abs(position.x - currentPosition) < 0.1f)
            {
                position.x = currentPosition;
                isRunning = false;
                isNext = false;
                isPrev = false;
                changeIndi();
            }
            transform.position = position;
        }
    }

    public void setPage(int jmlPage)
    {
        for (int i = 0; i < jmlPage; i++)
        {
            // Slots are 0, -6, -12 and so on, so a later page shifts the row left.
            listPosition.Add(-i * nextRange);
        }
        PageNo = SetUpGame.posDaftarSoal;
        currentPosition = listPosition[PageNo];
        Vector3 position = transform.position;
        position.x = currentPosition;
        transform.position = position;
        changeIndi();
        setAllIndi();
    }

    public void OnMouseDown()
    {
        startPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
        isDrag = true;
    }

    public void OnMouseUp()
    {
        isDrag = false;
        isReposition = true;
    }

    private void Reposition()
    {
        float pos = GetNearest();
        isRunning = true;
        currentPosition = pos;
    }

    private void setAllIndi()
    {
        Vector3 position = allIndi.transform.position;
        position.y = -2.8f;
        // Centres the indicator row at 0.2 units per dot; five pages put it at -0.4.
        position.x = -0.2f * (listPosition.Count - 1) / 2f;
        allIndi.transform.position = position;
    }

    private void changeIndi()
    {
        // Every indicator is switched off before one is lit, and the lit one is the child at
        // PageNo, so the children must be in page order.
        IndiPageOnOff[] IndiPageOnOffs = allIndi.GetComponentsInChildren<IndiPageOnOff>();
        foreach (IndiPageOnOff ipo in IndiPageOnOffs)
        {
            ipo.setOnOff(false);
        }

        IndiPageOnOff indp = allIndi.transform.GetChild(PageNo).GetComponent<IndiPageOnOff>();
        indp.setOnOff(true);
    }

    private float GetNearest()
    {
        float minDelta = float.MaxValue;
        int nearest = -1;

        for (int i = 0; i < listPosition.Count; i++)
        {
            float delta = Mathf.Abs(listPosition[i] - transform.position.x);
            if (delta < minDelta)
            {
                nearest = i;
                minDelta = delta;
            }
        }

        // A rightward flick steps to the lower index and a leftward one to the higher index, each
        // stopping at the ends of the list.
        if (isNext)
        {
            if (nearest > 0)
            {
                nearest -= 1;
            }
        }
        if (isPrev)
        {
            if (nearest < listPosition.Count - 1)
            {
                nearest += 1;
            }
        }

        PageNo = nearest;
        // Saved so that a later setPage starts on this page.
        SetUpGame.posDaftarSoal = PageNo;
        return listPosition[nearest];
    }

    public bool getMove()
    {
        return isMove;
    }
}
