// Stand-in for the maker's WPF toolkit, the assembly AfWPFTools that the XAML names, which no
// registry serves. It holds the plain window and control types that the dialogs derive from or
// place, and a translator that reads key=value lines from the *.strings files in the program's folder.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Braveren.AppFramework.WPF
{
    /// <summary>
    /// The toolkit's window.
    /// </summary>
    public class BraverenWindow : Window
    {
    }

    /// <summary>
    /// The caption bar of a window.
    /// </summary>
    public class WindowCaption : Control
    {
    }

    /// <summary>
    /// Gives the translated text of a string key.
    /// </summary>
    public static class StringTranslator
    {
        /// <summary>
        /// The text of the key in the string tables of the program's folder, or the key itself.
        /// </summary>
        public static string GetString(string key)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.strings"))
                foreach (string line in File.ReadAllLines(file))
                    if (line.StartsWith(key + "="))
                        return line.Substring(key.Length + 1);
            return key;
        }
    }
}

namespace LightboxNS
{
    /// <summary>
    /// The toolkit's modal box.
    /// </summary>
    public class Lightbox : Window
    {
    }
}
