namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Kind of alert: on a tag, a table column or row, a string or discrete tag; the names are sent as text.
    /// </summary>
    public enum AlertType
    {
        UNKNOWN,
        TAG,
        COL,
        ROW,
        STRINGTAG,
        DISCRETETAG,
        NoAlert,
        WorstValue,
        SavedTagGroup,
        Select,
        Column
    }
}
