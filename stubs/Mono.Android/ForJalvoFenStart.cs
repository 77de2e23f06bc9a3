// Stand-in members of Mono.Android for JalvoFen's start jobs: the launcher reads the app's dynamic and pinned shortcuts.
using System.Collections.Generic;
using System.Linq;

namespace Android.Content.PM
{
    public partial class ShortcutManager
    {
        public IList<ShortcutInfo> DynamicShortcuts { get { lock (dynamicShortcuts) return dynamicShortcuts.ToList(); } }
        public IList<ShortcutInfo> PinnedShortcuts { get { lock (pinnedShortcuts) return pinnedShortcuts.ToList(); } }
    }
}
