using UnityEngine;

/// <summary>
/// The player's saved currency and unlocks, kept in PlayerPrefs.
/// </summary>
public static class PlayerData
{
	public static int currency;

	public static void LoadCurrency()
	{
		currency = PlayerPrefs.GetInt("Currency");
	}

	public static void DeductCurrency(int amount)
	{
		currency -= amount;
		PlayerPrefs.SetInt("Currency", currency);
	}

	/// <summary>
	/// Stores 1 under the name, which MenuManager.CheckUnlockState reads back as unlocked.
	/// </summary>
	public static void Unlock(string name)
	{
		PlayerPrefs.SetInt(name, 1);
	}

	public static void ClearData()
	{
		PlayerPrefs.DeleteAll();
		currency = 0;
	}
}
