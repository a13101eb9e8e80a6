/*
 * Displays the final score on the end screen.
 */
using TMPro;
using UnityEngine;

public class EndScreen : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI scoreText;

    public void ShowScore(double score)
    {
        // "C0" formats the value as currency in the current culture, rounded to no decimals.
        scoreText.SetText(string.Format("{0:C0}", score));
    }
}
