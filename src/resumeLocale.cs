/*
 * Chooses the text of a resume caption on a UI Text at startup. If the "dilyok" PlayerPrefs
 * integer is 1, the English word is shown. Otherwise the device language picks one of fourteen
 * hard-coded words, and any language outside that set gets English.
 */
using UnityEngine;
using UnityEngine.UI;

public class resumeLocale : MonoBehaviour
{

    /// <summary>
    /// Must be assigned in the Inspector, because Start dereferences it without any check.
    /// </summary>
    public Text text1;

    void Start()
    {
        // The preference is read only here, once per Start call; a stored 1 short-circuits the
        // whole language chain.
        if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "Resume";
        }
        else
        {
            // Each branch compares Application.systemLanguage to a different enum value, so at
            // most one of them assigns before the chain ends.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "Devam";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "Resume";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Continuación";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "продолжение";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Continuação";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "استمرار";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ความต่อเนื่อง";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Kelanjutan";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Continuazione";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="継続";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Suite";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Fortsetzung";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "계속";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "Tiếp tục";
            }
            else
            {
                // Fallback text, identical to the English and flag branches, shown for any
                // language not matched above.
                text1.text = "Resume";
            }
        }
    }

    void Update()
    {
        
    }
}
