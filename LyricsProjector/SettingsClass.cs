/*
 * Each call reloads the file, so a value written by UpdateXML is seen by the next GetSettings;
 * SetElementValue adds the element when it is missing.
 */
using System.Xml.Linq;

namespace LyricsProjector
{
    // The program's settings, kept in Settings.xml beside the exe.
    public class SettingsClass
    {
        private readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml");
        public string GetSettings(string key)
        {
            // A key with no element under the root gives null.
            return XDocument.Load(SettingsFile).Root.Element(key)?.Value;
        }
        public void UpdateXML(string key, string value)
        {
            XDocument settings = XDocument.Load(SettingsFile);
            settings.Root.SetElementValue(key, value);
            settings.Save(SettingsFile);
        }
    }
}
