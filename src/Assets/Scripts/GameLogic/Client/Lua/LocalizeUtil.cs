/*
 * Passes a term to the I2 LocalizationManager and returns its translation.
 */
using I2.Loc;

public static class LocalizeUtil {
	public static string GetTranslation(string term) {
		return LocalizationManager.GetTranslation(term);
	}
}
