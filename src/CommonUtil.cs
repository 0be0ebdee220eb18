/*
 * Saves integers in PlayerPrefs as DES-encrypted decimal strings under a fixed key, and maps the
 * numbers 1 to 10 to fixed strings.
 */
using UnityEngine;

public class CommonUtil
{
	private const string encryptKey = "CHANGEME";

	public static void SetDataInt(string key, int value)
	{
		// The int becomes its decimal text before encryption, so 42 is stored as the encrypted
		// "42".
		PlayerPrefs.SetString(key, StringEncryption.EncryptDES(value + string.Empty, encryptKey));
	}

	public static int GetDataInt(string key, int defaultValue)
	{
		string savedValue = PlayerPrefs.GetString(key, string.Empty);
		// An empty stored string means nothing was saved, so defaultValue is returned; otherwise
		// int.Parse throws if the decrypted text is not an integer.
		return (!savedValue.Equals(string.Empty)) ? int.Parse(StringEncryption.DecryptDES(savedValue, encryptKey)) : defaultValue;
	}

	public static string GetChineseNum(int num)
	{
		string result = string.Empty;
		switch (num)
		{
		case 1:
			result = "\u4e00";
			break;
		case 2:
			result = "\u4e8c";
			break;
		case 3:
			result = "\u4e09";
			break;
		case 4:
			result = "\u56db";
			break;
		case 5:
			result = "\u4e94";
			break;
		case 6:
			result = "\u516d";
			break;
		case 7:
			result = "\u4e03";
			break;
		case 8:
			result = "\u516b";
			break;
		case 9:
			result = "\u4e5d";
			break;
		case 10:
			result = "\u5341";
			break;
		}
		// Any number outside 1 to 10 returns the empty string.
		return result;
	}
}
