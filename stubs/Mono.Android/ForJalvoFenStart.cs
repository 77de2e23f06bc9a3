// Stand-in members of Mono.Android for JalvoFen's start jobs: the launcher reads the app's dynamic and pinned shortcuts.
using System.Collections.Generic;

namespace Android.Content.PM
{
    public partial class ShortcutManager
    {
        public IList<ShortcutInfo> DynamicShortcuts => Load(false);
        public IList<ShortcutInfo> PinnedShortcuts => Load(true);
    }
}
