using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Velnodex.Mivimex.ImageResizer
{
    /// <summary>
    /// String table keyed as "Key.culture" for the two cultures filled in below, en-US and nl-NL.
    /// </summary>
    internal static class Localization
    {
        private static Dictionary<string, string> strings;
        private static Dictionary<Control, string> controls;
        
        private static string currentCulture;

        static Localization()
        {
            strings = new Dictionary<string, string>();
            string sCulture = "";
            // currentCulture is reused here only to build the key suffix. Its real value is chosen
            // after both tables are filled.
            currentCulture = "en-US";
            sCulture = "." + currentCulture;
            strings.Add("BrowsePictureLabel" + sCulture, "Image");
            strings.Add("Browse" + sCulture, "Browse...");
            strings.Add("Dimensions" + sCulture, "Dimensions");
            strings.Add("Quality" + sCulture, "Quality");
            strings.Add("FitInto" + sCulture, "Fit into");
            strings.Add("CustomSize" + sCulture, "Custom size");
            strings.Add("FileFormat" + sCulture, "File type");
            strings.Add("FileSize" + sCulture, "Size");
            strings.Add("Recommended" + sCulture, "Recommended");
            strings.Add("Ok" + sCulture, "Ok");
            strings.Add("Exit" + sCulture, "Exit");
            strings.Add("Save" + sCulture, "Save");
            strings.Add("Reset" + sCulture, "Reset");

            currentCulture = "nl-NL";
            sCulture = "." + currentCulture;
            strings.Add("BrowsePictureLabel" + sCulture, "Afbeelding");
            strings.Add("Browse" + sCulture, "Bladeren...");
            strings.Add("Dimensions" + sCulture, "Afmetingen");
            strings.Add("Quality" + sCulture, "Kwaliteit");
            strings.Add("FitInto" + sCulture, "Passend in");
            strings.Add("CustomSize" + sCulture, "Ander formaat");
            strings.Add("FileFormat" + sCulture, "Bestands type");
            strings.Add("FileSize" + sCulture, "Grootte");
            strings.Add("Recommended" + sCulture, "Aanbevolen");
            strings.Add("Ok" + sCulture, "Ok");
            strings.Add("Exit" + sCulture, "Afsluiten");
            strings.Add("Save" + sCulture, "Opslaan");
            strings.Add("Reset" + sCulture, "Herstellen");
            // Only an exact "nl-NL" system culture gets Dutch. Any other culture, including other
            // Dutch variants, falls back to en-US.
            if (CultureInfo.CurrentCulture.ToString() == "nl-NL") {
                currentCulture = "nl-NL";
            } else {
                currentCulture = "en-US";
            }
        }

        public static string CurrentCulture
        {
            get
            {
                return currentCulture;
            }
            set
            {
                // Any string is accepted. A culture with no entries makes every lookup return the
                // not-found text.
                currentCulture = value;
            }
        }

        public static string GetString(string key)
        {
            // For example, "Save" under "nl-NL" looks up "Save.nl-NL", which gives "Opslaan".
            string newkey = key + "." + currentCulture;

            if (strings.ContainsKey(newkey))
            {
                return strings[newkey];
            }
            else
            {
                // A missing key returns a visible marker instead of throwing, so an unknown key
                // shows up on screen.
                return "#string not found#";
            }
        }

        /// <summary>
        /// Use this method to localize respond to culture changes
        /// </summary>
        public static void RestoreLocalizedControls()
        {
            // controls stays null until LocalizeControls has run once, so call that first.
            foreach (Control c in controls.Keys)
            {
                try
                {
                    // This puts the $(Key) placeholders back, so LocalizeControls can translate
                    // again after CurrentCulture changes.
                    c.Text = controls[c];
                }
                catch { }
            }
        }

        /// <summary>
        /// Localize controls, checking controls.text properties for $(string) and replaces those keys with a localized value.
        /// Note that Textboxes and some other controls with multilines where the "Text" property is changed will remove the text 
        /// from any existing controls with the same name.
        /// </summary>
        /// <param name="parent">Parent control form under which to localize controls</param>
        public static void LocalizeControls(Control parent, Boolean operationStart)
        {
            // For restoration purposes
            if (operationStart)
            {
                // Only the top-level call starts a new dictionary. Recursive calls pass false and
                // share it.
                controls = new Dictionary<Control, string>();
            }

            // Loop recursively through all the controls and add them to a dictionary

            Match mString;
            string skey;
            foreach (Control c in parent.Controls)
            {
                // Check if the key exists
                mString = Regex.Match(c.Text, @"(.*)\$\((?<Key>[a-zA-Z0-9]+)\)(.*)");

                // The greedy leading (.*) makes Key the last $(...) in the text. Only that one is
                // replaced in this pass.
                if (mString.Success)
                {
                    // Make sure nothing weird happens when adding the same key (e.g. when forcing culture to be set multiple times)
                    try
                    {
                        // A control that is already stored keeps its first saved text, the one
                        // with the placeholder.
                        controls.Add(c, c.Text);
                    }
                    catch { }
                    
                    skey = mString.Groups["Key"].Value;

                    // Replace any $(value) keys with an actual localized string
                    c.Text = c.Text.Replace(string.Format("$({0})", skey), Localization.GetString(skey));
                }

                // Keep going down in the Control tree to find all the child controls
                LocalizeControls(c, false);
            }
        }

        /// <summary>
        /// Localize controls, checking controls.text properties for $(string) and replaces those keys with a localized value
        /// </summary>
        /// <param name="parent">Parent control form under which to localize controls</param>
        public static void LocalizeControls(Control parent)
        {
            // Already translated texts no longer contain $(Key). Restore first, or the fresh
            // dictionary stays empty.
            LocalizeControls(parent, true);
        }
    }
}
