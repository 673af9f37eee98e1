/*
 * Sets a replay caption on a UI Text when the component starts. A stored "dilyok" value of 1
 * selects English. Otherwise the system language chooses among fourteen translations, and unlisted
 * languages fall back to English.
 */
using UnityEngine;
using UnityEngine.UI;

public class replayLocale : MonoBehaviour
{

    /// <summary>
    /// Receives the caption; Start assigns text1.text directly, so a missing reference stops Start
    /// with an exception.
    /// </summary>
    public Text text1;

    void Start()
    {

        // PlayerPrefs.GetInt returns 0 when "dilyok" was never saved, so only an explicit 1
        // bypasses the language lookup.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Replay";
        }
        else
        {
            // An if-else chain on Application.systemLanguage in which exactly one branch, or the
            // final else, assigns the text.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Tekrar Oynat";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Replay";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Repetición";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "переигровка";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Repetição";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "إعادة";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "เล่นใหม่";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Ulangan";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Ripetere";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text = "リプレイ";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Rejouer";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Wiederholung";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "다시 하다";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Phát lại";
            }
            else
            {
                // Same string as the English and flag branches, used for every language not
                // matched above.
                text1.text = "Replay";
            }
        }
    }

    void Update()
    {
        
    }
}
