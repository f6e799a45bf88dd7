using Braveren.AppFramework;

namespace Braveren.NGStudio.ElromexTools
{
    /// <summary>
    /// Published by FindWin32FontNamesRegistration: the Win32 font names of the machine.
    /// </summary>
    public interface IFindWin32FontNames : IPublicInterface
    {
        /// <summary>
        /// The Win32 (GDI) family names of the installed fonts.
        /// </summary>
        string[] GetFontNames();
    }
}
