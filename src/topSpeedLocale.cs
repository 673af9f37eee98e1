/*
 * Fills a top-speed label on a UI Text when the component starts. A stored "dilyok" value of 1
 * selects the English form. Any other value lets Application.systemLanguage choose one of fourteen
 * strings, with an English fallback for the remaining languages.
 */
using UnityEngine;
using UnityEngine.UI;

public class topSpeedLocale : MonoBehaviour
{

    /// <summary>
    /// Label written by Start, which does not check it for null, so it must be assigned before
    /// play.
    /// </summary>
    public Text text1;
 
    void Start()
    {
        // Exactly 1 is needed here; any other integer, or an absent key read as 0, goes to the
        // language chain.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Top speed";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "HIZ";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Top speed";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Velocidad";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "скорость";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Velocidade";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "سرعة";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ความเร็ว";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Kecepatan";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Velocità";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="速度";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "La rapidité";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Geschwindigkeit";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "속도";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                // Vietnamese carries a longer phrase than most other branches, so label width may
                // need to allow for it.
                text1.text = "Tốc độ tối đa";
            }
            else
            {
                // The fallback capitalises both words, unlike the flag and English branches, so
                // unlisted languages see "Top Speed" rather than "Top speed".
                text1.text = "Top Speed";
            }
        }
    }

    void Update()
    {
        
    }
}
