// Stand-in for the IOSNative popup plugin (iOS rate-us popups, dialogs, messages, App Store / web redirects): records what was asked.
using System.Collections.Generic;

public class IOSNative
{
    /// <summary>Every request made, in order, e.g. "showDialog(title|message|yes|no)".</summary>
    public static readonly List<string> Shown = new List<string>();

    static void Record(string method, params string[] args) { Shown.Add(method + "(" + string.Join("|", args) + ")"); }

    public static void showRateUsPopUP(string title, string message, string rate, string remind, string declined) { Record("showRateUsPopUP", title, message, rate, remind, declined); }
    public static void showDialog(string title, string message, string yes, string no) { Record("showDialog", title, message, yes, no); }
    public static void showMessage(string title, string message, string ok) { Record("showMessage", title, message, ok); }
    public static void RedirectToAppStoreRatingPage(string appleId) { Record("RedirectToAppStoreRatingPage", appleId); }
    public static void RedirectToWebPage(string url) { Record("RedirectToWebPage", url); }
    public static void DismissCurrentAlert() { Record("DismissCurrentAlert"); }
}
