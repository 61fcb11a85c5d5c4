/*
 * Reads two analog sticks every frame and also saves a screenshot when S is pressed. The left
 * stick's raw axes are shown as text and move this object in the opposite direction. The right
 * stick is turned into whole tics out of 50, with direction prefixes, plus a percentage of running
 * speed. At 141% or more, this object's mesh is hidden and cacoPog is activated in its place.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;

public class AxisChecker : MonoBehaviour
{

    public float movementX;
    public float movementY;
    private float movement2X;
    private float movement2Y;

    public GameObject cacoPog;

    MeshRenderer rend;

    public TextMeshProUGUI xAxisResultInTics;
    public TextMeshProUGUI yAxisResultInTics;

    public TextMeshProUGUI percentageText;


    public TextMeshProUGUI xAxis;
    public TextMeshProUGUI yAxis;

    // Start is called before the first frame update
    void Start()
    {
        // Cached so Update can swap this object's mesh visibility against cacoPog.
        rend = this.GetComponent<MeshRenderer>();
    }


    // Update is called once per frame
    void Update()
    {

        #region LeftStick

        movementX = Input.GetAxisRaw("Horizontal");
        movementY = Input.GetAxisRaw("Vertical");

        xAxis.text = movementX.ToString();
        yAxis.text = movementY.ToString();

        // Each axis spans -1 to 1, so the object moves up to 2.5 units, mirrored; for example X of
        // 0.4 gives x of -1.0.
        transform.position = new Vector3(movementX * 2.5f * -1f, movementY * 2.5f * -1f, 0.2f); 

        #endregion


        #region RightStick

        movement2X = Input.GetAxisRaw("Horizontal2");
        movement2Y = Input.GetAxisRaw("Vertical2");

        // Zero is checked first so it prints a bare "0"; positive X then gets SR, and negative X
        // gets SL with its sign flipped.
        if (movement2X == 0)
        {
            xAxisResultInTics.text = Mathf.FloorToInt(movement2X * 50).ToString();
        }
        else if (movement2X >= 0)
        {
            xAxisResultInTics.text = "SR" +  Mathf.FloorToInt(movement2X * 50).ToString();
        }

        else if (movement2X <= 0)
        {
            xAxisResultInTics.text = "SL" + Mathf.FloorToInt(movement2X * 50 * -1).ToString();
        }

        if (movement2Y == 0)
        {
            yAxisResultInTics.text = Mathf.FloorToInt(movement2Y * 50).ToString();
        }
        else if (movement2Y >= 0)

        {
            yAxisResultInTics.text = "MB" + Mathf.FloorToInt(movement2Y * 50).ToString();
        }

        else if (movement2Y <= 0)
        {
            yAxisResultInTics.text = "MF" + Mathf.FloorToInt(movement2Y * 50 * -1).ToString();
        }

        float X = Mathf.FloorToInt(movement2X * 50);
        float Y = Mathf.FloorToInt(movement2Y * 50);

        // Combines the floored tics of both axes; full diagonal input of 50 and 50 gives about
        // 70.71, which is 141.42% and passes the 141 check.
        float XY = Mathf.Sqrt(X * X + Y * Y);

        float movement;

        if (XY > 0)
        {
            movement = (XY/50) * 100;
            percentageText.text = movement.ToString("0.00") + "% of running speed";
        }
        else if (XY == 0) 
        {
            percentageText.text = "No Movement in game";
        }


        if ((XY / 50) * 100 >=141)
        {
            cacoPog.SetActive(true);
            rend.enabled = false;


        }
        else
        {
            cacoPog.SetActive(false);
            rend.enabled = true;
        }



        #endregion

        #region Screenshot

        if (Input.GetKeyDown(KeyCode.S))
        {
            // The folder sits under the working directory and is created on first use.
            string folderPath = Directory.GetCurrentDirectory() + "/Screenshots/";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            string dateTimeString = DateTime.Now.ToString("dd-MM-HH-mm-ss");
            string fileName = dateTimeString + ".png";
            ScreenCapture.CaptureScreenshot(folderPath + fileName);
        }

        #endregion



    }


}
