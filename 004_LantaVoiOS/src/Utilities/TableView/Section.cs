using System;
using System.Windows.Input;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Utilities.TableView
{
	public class Section
    {
        /// <summary>
        /// The section header
        /// </summary>
        public string TitleResourceName { get; set; }

        /// <summary>
        /// A row represent.... a row of the data rendered on the TableView
        /// </summary>
        public Row[] Rows { get; set; }

        public class Row
        {
			/// <summary>
			/// Passed through from AddRow, where the default is the empty string rather than null.
			/// </summary>
			public string BundleName { get; set; }

			/// <summary>
			/// Resource name which represent the text to render on screen for this row
			/// </summary>
			public string StringResourceName { get; set; }

			/// <summary>
			/// The command method that will be triggered on row-tap
			/// </summary>
			public ICommand Command { get; set; }

            /// <summary>
            /// Command parameter value
            /// </summary>
            public object CommandParameter { get; set; }

            /// <summary>
            /// Accessibility identifier given to the row's cell
            /// </summary>
            public string AccessibilityIdentifier { get; set; }

            /// <summary>
            /// text color assigned for this row
            /// </summary>
            public UIColor FontColor { get; set; }

            /// <summary>
            /// Represent whether this row should have a disclosure arrow on the right side of the cell
            /// </summary>
            public bool Disclosure { get; set; }

            /// <summary>
            /// Represents whether a badge is visible on this row
            /// </summary>
            public Func<bool> BadgeIsVisible { get; set; }

            /// <summary>
            /// Retrieves the subtitle text at the current moment for this row
            /// </summary>
            public Func<string> GetSubtitle { get; set; }
        }
    }
}
