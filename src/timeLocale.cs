/*
 * Assigns a time label to a UI Text once, from Start. A "dilyok" preference of 1 keeps the label
 * in English. Otherwise the system language is compared against fourteen values in turn, and the
 * first match supplies the word.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeLocale : MonoBehaviour
{

    /// <summary>
    /// Label filled by Start; Start has no null check, so it must be linked before play.
    /// </summary>
    public Text text1;

    void Start()
    {

        // GetInt returns 0 for a key that was never saved, so first-run devices follow the system
        // language.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Time";
        }
        else
        {
            // Each branch re-reads Application.systemLanguage, and the first equal value decides
            // the text.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Zaman";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Time";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Hora";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "время";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Tempo";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "مرة";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "เวลา";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Waktu";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Orario";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text = "時間";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Temps";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Zeit";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "시각";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Thời gian";
            }
            else
            {
                // Every unlisted language, such as Chinese, ends here and shows the English word.
                text1.text = "Time";
            }
        }
    }

    void Update()
    {
        
    }
}
