/*
 * Puts a localised restart caption into a UI Text once at startup. The "dilyok" preference is read
 * first, and when it holds 1 English is used. In every other case Application.systemLanguage is
 * matched against fourteen languages, with English as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class restartLocale : MonoBehaviour
{

    /// <summary>
    /// Label edited by Start; it has to reference a Text component before Start runs.
    /// </summary>
    public Text text1;

    void Start()
    {
        // Values other than 1, including the 0 returned for an absent key, lead to the language
        // branch.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Restart";
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Yeniden Basla";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Restart";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Reiniciar";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "перезапуск";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                // Portuguese shares the Spanish string here, so both languages show the same
                // caption.
                text1.text = "Reiniciar";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "إعادة بدء";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "เริ่มต้นใหม่";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Mengulang kembali";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Ricomincia";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="再起動";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Redémarrer";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Neustart";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "재시작";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Khởi động lại";
            }
            else
            {
                // Every system language not listed, such as Chinese, ends here with the English
                // caption.
                text1.text = "Restart";
            }
        }
    }

    void Update()
    {
        
    }
}
