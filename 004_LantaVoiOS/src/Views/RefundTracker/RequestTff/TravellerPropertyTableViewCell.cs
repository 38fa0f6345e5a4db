/*
 * A reusable table cell that shows a property name in a light font next to its value in a bold,
 * right-aligned font. The two labels sit in a horizontal stack view inset 16 points on every side
 * of the content view. Layout is built once in the handle constructor, and setting either property
 * rewrites both labels immediately.
 */
using System;
using CoreGraphics;
using ObjCRuntime;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.UIViewExtensions;
using static LantaVo.iOS.Statics.Constants;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class TravellerPropertyTableViewCell : UITableViewCell
    {
        /// <summary>
        /// Identifier used by <see cref="UITableView"/> to recycle the cell.
        /// </summary>
        public static string Identifier { get { return "TravellerPropertyCell"; } }

        // Private variables
        UIStackView _container;

        UILabel _propertyNameLabel;
        UILabel _propertyValueLabel;

        string _propertyName;
        string _propertyValue;

        public string PropertyName
        {
            get { return _propertyName; }
            // The labels update immediately. They always exist because the constructor creates
            // them.
            set { _propertyName = value; UpdateCell(); }
        }

        public string PropertyValue
        {
            get { return _propertyValue; }
            set { _propertyValue = value; UpdateCell(); }
        }

        /// <summary>
        /// UIKit calls this native-handle constructor when a registered cell class is dequeued, so
        /// it is the only place the layout gets built.
        /// </summary>
        public TravellerPropertyTableViewCell(IntPtr handle) : base(new NativeHandle(handle))
        {
            CreateLayout();
        }

        // Creates layout
        void CreateLayout()
        {
            _container = new UIStackView()
                            .WithAutoLayoutEnabled();

            // FirstBaseline lines up the text baselines of the two labels, even though their fonts
            // differ.
            _container.Alignment = UIStackViewAlignment.FirstBaseline;
            // FillProportionally splits the row width in proportion to each label's intrinsic
            // width, so a longer name leaves less room for the value.
            _container.Distribution = UIStackViewDistribution.FillProportionally;

            _propertyNameLabel = new UILabel()
                                    .WithAutoLayoutEnabled()
                                    .WithFont(Fonts.Light_16)
                                    .WithTextAlignment(UITextAlignment.Natural);

            _propertyValueLabel = new UILabel()
                                    .WithAutoLayoutEnabled()
                                    .WithFont(Fonts.Bold_16)
                                    .WithTextAlignment(UITextAlignment.Right);

            ContentView.EmbedSubviews(_container.EmbedSubviews(_propertyNameLabel, _propertyValueLabel));

            CreateLayoutConstraints();
        }

        void CreateLayoutConstraints()
        {
            ContentView.AddConstraints(

                _container.AtLeadingOf(ContentView, 16),
                _container.AtTrailingOf(ContentView, 16),
                _container.AtTopOf(ContentView, 16),
                _container.AtBottomOf(ContentView, 16)
            );

        }

        // Updates cell.
        void UpdateCell()
        {
            // Both labels are rewritten from the stored fields on every change, and a null value
            // clears its label.
            _propertyNameLabel.Text = _propertyName;
            _propertyValueLabel.Text = _propertyValue;
        }
    }
}
