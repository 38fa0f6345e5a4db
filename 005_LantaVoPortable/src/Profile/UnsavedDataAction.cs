namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// Cancel is 2; values follow order.
    /// </summary>
    public enum UnsavedDataAction
    {
        Delete,
        Save,
        Cancel
    }
}
