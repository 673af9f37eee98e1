/*
 * Sets a select caption on a UI Text once, when the component starts. A "dilyok" preference equal
 * to 1 pins it to English. Any other state lets the system language choose from fourteen captions,
 * defaulting to English.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectLocale : MonoBehaviour
{


    /// <summary>
    /// Caption target; a null reference here makes the first assignment in Start throw.
    /// </summary>
    public Text text1;

 
    void Start()
    {
        // If no key has been saved, GetInt gives 0, which takes the else path below rather than
        // this English branch.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Select";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                // Written in upper case, unlike the English caption; the text is shown exactly as
                // given.
                text1.text = "SEC";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Select";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Seleccionar";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "Выбрать";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Selecionar";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "اختار";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "เลือก";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Memilih";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Selezionare";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="選択します";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Sélectionner";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Auswählen";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "고른";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Lựa chọn";
            }
            else
            {
                // Catch-all for languages without a branch, giving the same word as the English
                // case.
                text1.text = "Select";
            }
        }
    }

    void Update()
    {
        
    }
}
