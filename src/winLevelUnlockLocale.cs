/*
 * Shows a level-unlock hint on a UI Text, set once in Start. When the "dilyok" preference holds 1,
 * the English sentence is used. Otherwise Application.systemLanguage picks from fourteen
 * translated sentences, and languages not in the chain use the English one. These strings are full
 * sentences, longer than the single-word captions, so the label's size and wrapping settings
 * affect how much of the text is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class winLevelUnlockLocale : MonoBehaviour
{
    /// <summary>
    /// Receives the hint; Start writes to it without a null check, so the reference must be set in
    /// the Inspector.
    /// </summary>
    public Text text1;

    void Start()
    {
            // Only the stored value 1 selects English here; 0, which GetInt returns for an unsaved
            // key, leads to the language lookup.
            if (PlayerPrefs.GetInt("dilyok") == 1)
        {
            text1.text = "WIN A LEVEL FOR UNLOCKING NEXT LEVEL";
        }
        else
        {
            // The English and Turkish entries are upper case, while the other translations use
            // sentence case, and each appears exactly as written.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                text1.text = "YARIS KAZAN VE DIGER OYUN ACILSIN";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                text1.text = "WIN A LEVEL FOR UNLOCKING NEXT LEVEL";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                text1.text = "Ganar un nivel para desbloquear el siguiente nivel";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                text1.text = "выиграть уровень, чтобы разблокировать следующий уровень";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                text1.text = "Ganhar um nível para desbloquear próximo nível";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                text1.text = "فوز على مستوى لفتح المستوى التالي";
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                text1.text = "ชนะในระดับที่จะปลดล็อคระดับถัดไป";
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                text1.text = "Memenangkan tingkat untuk membuka tingkat berikutnya";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                text1.text = "Vincere un livello per sbloccare il livello successivo";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                text1.text ="次のレベルのロックを解除するレベルに勝ちます";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                text1.text = "Gagner un niveau pour débloquer le niveau suivant";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                text1.text = "Gewinnen Sie einen Niveau zu entsperren nächste Ebene";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                text1.text = "다음 수준의 잠금을 해제하는 수준을 이길";
            }
            else if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                text1.text = "giành chiến thắng một cấp độ để mở khóa cấp độ tiếp theo";
            }
            else
            {
                // The fallback repeats the English sentence for every language without its own
                // branch.
                text1.text = "WIN A LEVEL FOR UNLOCKING NEXT LEVEL";
            }
        }
        
    }

    void Update()
    {
        
    }
}
