using System;
using System.Drawing;
using System.Drawing.Text;

namespace Braveren.NGStudio.ElromexTools
{
    /// <summary>
    /// Singleton that reads the installed font families once and keeps their names until
    /// Shutdown.
    /// </summary>
    public sealed class FindWin32FontNames : IFindWin32FontNames
    {
        public static FindWin32FontNames Instance
        {
            get { return _instance; }
        }

        private static readonly FindWin32FontNames _instance = new FindWin32FontNames();
        private string[] _fontNames;

        private FindWin32FontNames()
        {
        }

        /// <summary>
        /// Reads the names on the first call after creation or Shutdown.
        /// </summary>
        public string[] GetFontNames()
        {
            if (_fontNames == null)
            {
                using (InstalledFontCollection fonts = new InstalledFontCollection())
                    _fontNames = Array.ConvertAll(fonts.Families, (FontFamily family) => family.Name);
            }
            return _fontNames;
        }

        /// <summary>
        /// Drops the kept names, so that the next call reads them afresh.
        /// </summary>
        public void Shutdown()
        {
            _fontNames = null;
        }
    }
}
