/*
 * Declares updating shortcuts from Recent items, clearing them, and adding a home-screen shortcut
 * for a content id, name and integer content type.
 */
using System.Collections.Generic;
using JalvoFen.Model;

namespace JalvoFen.Interfaces
{
    public interface ILauncherShortcutManager
    {
        void UpdateShorcuts(List<Recent> reports);
        void ClearShorcuts();

        void CreateHomeScreenShortcut(string contentId,string contentName,int contentType);
    }
}
