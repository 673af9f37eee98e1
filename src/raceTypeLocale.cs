/*
 * Localises a race-type caption on a UI Text at startup. Start first honours the "dilyok"
 * PlayerPrefs value, where 1 means English regardless of device settings. Only otherwise does it
 * map the system language to one of fourteen fixed captions.
 */
using UnityEngine;
using UnityEngine.UI;

public class raceTypeLocale : MonoBehaviour
{
    /// <summary>
    /// Text component set by Start; it must be wired up before the scene runs.
    /// </summary>
    public Text text1;

    void Start()
    {
        // With the key stored as 1, the language checks are skipped entirely; a value of 0 or an
        // unsaved key goes to the else block.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Race Type";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                // The Turkish caption is upper case while the English one is title case; each
                // string is shown exactly as written.
                text1.text = "YARIS TIPI";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Race Type";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Tipo de carrera";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "тип гонки";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Tipo de corrida";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "نوع السباق";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ประเภทการแข่งขัน";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Jenis perlombaan";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Tipo di gara";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="レースタイプ";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Type de course";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Renntyp";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "경주 유형";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Loại chủng tộc";
            }
            else
            {
                // Reached when the system language is none of the fourteen listed, for example
                // Unknown or Chinese.
                text1.text = "Race Type";
            }
        }
    }

    void Update()
    {
        
    }
}
