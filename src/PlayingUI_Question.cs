/*
 * Places a square hint button in the top-right corner and swaps between showing the hints panel
 * with its close button and showing the question button.
 */
using UnityEngine;

public class PlayingUI_Question : MonoBehaviour {
    public RectTransform rect;
    public GameObject question;
    public GameObject questionClose;
    public GameObject hints;

    void Start () {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width * 9 / 10, Screen.height - Screen.width / 10);
    }

    /// <summary>
    /// Opening and Closing set the three objects to opposite states, so exactly one of question and
    /// questionClose is visible after either call.
    /// </summary>
    public void Opening() {
        hints.SetActive(true);
        questionClose.SetActive(true);
        question.SetActive(false);
    }

    public void Closing() {
        hints.SetActive(false);
        question.SetActive(true);
        questionClose.SetActive(false);
    }

}
