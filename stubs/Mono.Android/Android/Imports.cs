// Stand-in for Android namespaces that the parts import (using lines) but take no member of yet: one type each, so the
// namespace exists; partial, so a part that calls a member adds it in its own file.
namespace Android.Accounts
{
    public partial class Account : Java.Lang.Object { }
}

namespace Android.Database.Sqlite
{
    public partial class SQLiteDatabase : Java.Lang.Object { }
}

namespace Android.Media
{
    public partial class RingtoneManager : Java.Lang.Object { }
}

namespace Android.Provider
{
    public sealed partial class Settings : Java.Lang.Object { }
}
