/*
 * Labels a start-race control's UI Text in one of fourteen languages when the component starts.
 * The "dilyok" PlayerPrefs integer is checked first, and the value 1 means English. For any other
 * value, Application.systemLanguage selects the caption, and English covers every unlisted
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public class startRaceLocale : MonoBehaviour
{
    /// <summary>
    /// Text whose content Start overwrites; it needs an Inspector reference or Start throws.
    /// </summary>
    public Text text1;

    void Start()
    {

        // Only the stored value 1 forces English; 0, the GetInt default for a missing key, falls
        // through to the language lookup.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Start Race!";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "YARISA BASLA!";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Start Race!";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Comenzará la carrera!";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "начать гонку!";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Começar a corrida!";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "بدء السباق!";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "เริ่มการแข่งขัน!";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Memulai balapan!";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Partenza di una gara!";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                // The Japanese caption ends with a full-width exclamation mark, while most others
                // use the ASCII one.
                text1.text ="レースを開始！";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Départ de la course!";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Starten Rasse!";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "레이스를 시작합니다!";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                // The Vietnamese caption is the only translated one without a closing exclamation
                // mark.
                text1.text = "Bắt đầu cuộc đua";
            }
            else
            {
                // Fallback for languages with no branch, such as Chinese; it matches the English
                // and flag strings.
                text1.text = "Start Race!";
            }
        }
    }

    void Update()
    {
        
    }
}
