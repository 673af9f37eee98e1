/*
 * Sets a track-selection heading on a UI Text at startup. The "dilyok" PlayerPrefs integer is read
 * once, and the value 1 means English. Any other value defers to the device's system language,
 * which is matched against fourteen entries in a fixed order, with English as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class trackSelectionLocale : MonoBehaviour
{


    /// <summary>
    /// Heading component written by Start; it must point at a Text, or Start throws on the first
    /// assignment.
    /// </summary>
    public Text text1;

    void Start()
    {
        // A missing key reads as 0 through GetInt, so only a saved 1 skips the language checks.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Track Selection";
        }
        else
        {
            // The first branch whose language equals Application.systemLanguage sets the heading,
            // and none of the later checks can change it.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Yaris Pisti Sec";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Track Selection";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Selección hipódromo";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "Выбор ипподром";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Seleção pista de corridas";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "مضمار السباق";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ลู่วิ่ง";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Temukan pacuan kuda";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Selezione pista";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="競馬場の選択";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Sélection de circuit";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Rennstrecke Auswahl";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "경마장 선택";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Lựa chọn theo dõi";
            }
            else
            {
                // Any system language outside the fourteen handled, for example Chinese or
                // Unknown, receives the English heading.
                text1.text = "Track Selection";
            }
        }
    }

    void Update()
    {
        
    }
}
