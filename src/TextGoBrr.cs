using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class TextGoBrr : MonoBehaviour
{

    public TextMeshProUGUI text;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Timer());
    }


    IEnumerator Timer()
    {
        // The realtime wait ignores Time.timeScale, so the prompt appears after five real seconds.
        yield return new WaitForSecondsRealtime(5);
        text.text = "Press Space to continue";
    }
}
