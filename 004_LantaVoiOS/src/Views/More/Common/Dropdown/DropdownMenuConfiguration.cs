using System;

namespace LantaVo.iOS.Views.More.Common.Dropdown
{
    /// <summary>
    /// How the dropdown list draws its rows.
    /// </summary>
    public class DropdownMenuConfiguration
    {
        public nfloat RowHeight { get; set; } = 44;
    }
}
