namespace Perforce.View
{
    /// <summary>
    /// The listing's column layout that an item is shown in; nothing reads a member of it yet.
    /// </summary>
    public class ColumnDisplay
    {
    }
}
