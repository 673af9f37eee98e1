/*
 * Puts a wrong-way warning into a UI Text once, when the component starts. The label is first
 * blanked and then overwritten. A "dilyok" value of 1 gives English, and otherwise the system
 * language picks one of fourteen warnings, with English for any other language.
 */
using UnityEngine;
using UnityEngine.UI;

public class wrongWayLocale : MonoBehaviour
{
    /// <summary>
    /// Warning label written by Start; it must be assigned in the Inspector, since the first line
    /// of Start dereferences it.
    /// </summary>
    public Text text1;

    void Start()
    {
        // A single space is written first; every branch below replaces it, so it remains only
        // until Start finishes.
        text1.text = " ";
        // GetInt gives 0 for a key that was never saved, so only an explicit 1 skips the language
        // checks.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Wrong Way ! ";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Yanlis Yol ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Wrong Way ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Sentido Contrario ! ";
            }    
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "Неправильный путь ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Maneira errada ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "الطريق الخطأ ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ทางที่ผิด ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "cara yang salah ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Strada sbagliata ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                // The Japanese warning uses a full-width exclamation mark, while the other
                // branches use the ASCII one.
                text1.text ="間違った道 ！ ";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Fausse Route ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Falsche Weg ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "잘못된 방법 ! ";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                // This and the fallback omit the trailing space that the other warnings carry, so
                // their rendered width differs slightly.
                text1.text = "nhầm đường !";
            }
            else
            {
                // Reached by any language without a branch, for example Chinese, and shows English
                // without the trailing space.
                text1.text = "Wrong Way !";
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
