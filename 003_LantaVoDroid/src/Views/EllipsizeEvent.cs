namespace LantaVo.Droid.Views
{
    /// <summary>
    /// Ellipsize event.
    /// </summary>
    public delegate void EllipsizeEvent(bool ellipsized);
}
