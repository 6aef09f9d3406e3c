/*
 * Switches the active keyboard input language to the last installed one whose lowercased English
 * culture name starts with inputName.
 */
using System;
using System.Windows.Forms;
using ZatcaIntegrationSDK;

public class ChangeKeyBoard
{
    public static void SetInputLanguageByName(string inputName)
    {

        foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
        {
            // Only the culture name is lowercased, so inputName must be lowercase to match. If
            // several languages match, each one is set in turn and the last wins.
            if (language.Culture.EnglishName.ToLower().StartsWith(inputName))
                InputLanguage.CurrentInputLanguage = language;
        }

    }
}
