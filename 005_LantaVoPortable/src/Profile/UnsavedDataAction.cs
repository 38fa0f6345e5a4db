namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// Cancel is 2; values follow order.
    /// </summary>
    public enum UnsavedDataAction
    {
        Delete,
        Save,
        Cancel,
        // The iOS name of Delete: the changes are discarded.
        Discard = Delete
    }
}
