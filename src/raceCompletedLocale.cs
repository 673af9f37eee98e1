/*
 * Fills one UI Text label with a race-completed message when the component starts. A PlayerPrefs
 * flag under "dilyok" equal to 1 forces English. Otherwise the device's system language selects
 * one of fourteen hard-coded strings, and any language without a match gets English.
 */
using UnityEngine;
using UnityEngine.UI;

public class raceCompletedLocale : MonoBehaviour
{
    /// <summary>
    /// Target label; Start writes to it without a null check, so it must be assigned in the
    /// Inspector.
    /// </summary>
    public Text text1;

    void Start()
    {

        // GetInt yields 0 for a missing key, so a fresh install skips this branch; only the exact
        // value 1 enters it, and values such as 2 or -1 behave like 0.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Race Completed";
        }
        else
        {
            // The chain is checked from top to bottom and reads Application.systemLanguage again
            // at each step; the first match sets the text.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Oyun Tamamlandi";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Race Completed";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Carrera finalizada";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "гонка завершена";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Corrida concluída";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "أكملت السباق";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "การแข่งขันเสร็จสิ้น";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Ras selesai";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Gara completato";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="レース完成";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Course terminée";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Rennen beendet";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "레이스 완료";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Cuộc đua hoàn thành";
            }
            else
            {
                // Any language without a branch, such as Chinese, lands here and gets the same
                // English text as the English branch.
                text1.text = "Race Completed";
            }
        }
    }

    void Update()
    {
        
    }
}
