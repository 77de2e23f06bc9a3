namespace JalvoFen.Model
{
    /// <summary>
    /// Visibility of an entity or trait in entity requests.
    /// </summary>
    public enum Scope
    {
        Public,
        Private
    }
}
