/*
 * Writes a race-results heading into a UI Text once, in Start. The choice has two stages. When the
 * "dilyok" PlayerPrefs integer equals 1, it fixes the English heading; any other stored value, or
 * no value, hands the choice to Application.systemLanguage.
 */
using UnityEngine;
using UnityEngine.UI;

public class raceResultsLocale : MonoBehaviour
{
    /// <summary>
    /// Label whose text is replaced; if it is left unassigned, the write in Start throws a
    /// NullReferenceException.
    /// </summary>
    public Text text1;
 

    /// <summary>
    /// Unity calls Start once before the component's first Update, so the heading is in place
    /// before that frame renders.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Race Results";
        }
        else
        {
            // Fourteen languages have their own string. The order of the checks does not change
            // the result, since each one compares against a different enum value.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Yarış Sonuçları";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Race Results";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Resultados de la carrera";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "Результаты гонки";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Resultado da corrida";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "نتائج سباق";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ผลการแข่งขัน";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Hasil perlombaan";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Gara Risultati";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text = "レース結果";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Résultats de la course";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Rennergebnisse";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "레이스 결과";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Kết quả cuộc đua";
            }
            else
            {
                // Fallback for every other system language, matching the English branch and the
                // flag branch word for word.
                text1.text = "Race Results";
            }
        }
    }

    void Update()
    {
        
    }
}
