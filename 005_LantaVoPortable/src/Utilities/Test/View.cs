using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Utilities.Test
{
    /// <summary>
    /// The intent of this class is to describe a view in a framework neutral way, so that 
    /// a test script can be synthesized for use in the testing harness.
    /// 
    /// The properties should include the naming convention and a list of control identifiers for tags and button fields
    /// that need to be triggered so that the next in a sequence of views can be loaded.
    /// </summary>
    public class View
    {
        public String ViewName { get; set; }
        /// <summary>
        /// Maps a control type from ClickableControlTypes to the identifiers of the controls of
        /// that type.
        /// </summary>
        public Dictionary<String, List<String>> ClickableControls;

        public View()
        {
            ClickableControls = new Dictionary<string, List<string>>();
        }
    }
}
