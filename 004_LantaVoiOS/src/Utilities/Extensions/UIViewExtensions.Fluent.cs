/*
 * Gives views built in code a chain of setters, grouped by the UIKit class each one needs: plain
 * views, labels, image views, controls and buttons, stack views, scroll-type views and table
 * views. Every method except WithAspectRatio takes the view as T, constrained to the narrowest
 * class whose members it touches. A chain can therefore move from UIView setters to UILabel
 * setters on a label without a cast. The methods share no state and need no call order, except
 * that a later setter of the same property wins over an earlier one.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    /// <summary>
    /// Fluent setters for building views in code: each sets what its name says on the view and
    /// returns the same view, typed as the caller's own class, so calls can be chained.
    /// </summary>
    public static partial class UIViewExtensions
    {
        // UIView

        public static T WithAutoLayoutEnabled<T>(this T view) where T : UIView
        {
            // Without this, UIKit turns the view's autoresizing mask into constraints that clash
            // with the ones FluentLayouts adds, and layout breaks some of them.
            view.TranslatesAutoresizingMaskIntoConstraints = false;
            return view;
        }

        /// <summary>
        /// A stack view gets the views as arranged subviews, any other view as plain subviews, in
        /// the order given.
        /// </summary>
        public static T EmbedSubviews<T>(this T view, params UIView[] subviews) where T : UIView
        {
            // Order matters: in a stack view it sets the position along the axis, elsewhere later
            // subviews are drawn above earlier ones. An empty argument list returns the view
            // unchanged.
            foreach (var subview in subviews)
            {
                // The test is on the parent, not the subview, so every subview of one call goes
                // the same way.
                if (view is UIStackView stackView)
                {
                    stackView.AddArrangedSubview(subview);
                }
                else
                {
                    view.AddSubview(subview);
                }
            }

            return view;
        }

        public static T WithBackground<T>(this T view, UIColor color) where T : UIView
        {
            view.BackgroundColor = color;
            return view;
        }

        /// <summary>
        /// A one point border.
        /// </summary>
        public static T WithBorder<T>(this T view, UIColor color) where T : UIView
        {
            // This also passes the default corner radius of 0, so it clears any corner radius set
            // earlier in the chain.
            return view.WithBorder(color, 1);
        }

        public static T WithBorder<T>(this T view, UIColor color, nfloat borderWidth, nfloat cornerRadius = default) where T : UIView
        {
            view.Layer.BorderColor = color.CGColor;
            view.Layer.BorderWidth = borderWidth;
            // The corner radius is always written, so WithCornerRadius(10) followed by
            // WithBorder(color, 2) leaves the corners square again; put WithCornerRadius after
            // WithBorder or pass the radius here.
            view.Layer.CornerRadius = cornerRadius;
            return view;
        }

        public static T WithCornerRadius<T>(this T view, nfloat cornerRadius) where T : UIView
        {
            // The radius rounds the layer's background and border only; subviews and image content
            // are cut to it only when WithClipToBounds is also set.
            view.Layer.CornerRadius = cornerRadius;
            return view;
        }

        public static T WithAlpha<T>(this T view, nfloat alpha) where T : UIView
        {
            view.Alpha = alpha;
            return view;
        }

        public static T WithTintColor<T>(this T view, UIColor color) where T : UIView
        {
            view.TintColor = color;
            return view;
        }

        public static T WithContentMode<T>(this T view, UIViewContentMode contentMode) where T : UIView
        {
            view.ContentMode = contentMode;
            return view;
        }

        public static T WithClipToBounds<T>(this T view, bool clipToBounds = true) where T : UIView
        {
            // Clipping also cuts away a shadow from WithDropShadow, since that shadow is drawn
            // outside the bounds.
            view.ClipsToBounds = clipToBounds;
            return view;
        }

        public static T WithVisibility<T>(this T view, bool visible) where T : UIView
        {
            // visible is inverted into Hidden: true gives Hidden false. A hidden arranged view in
            // a stack view also gives up its space.
            view.Hidden = !visible;
            return view;
        }

        public static T WithUserInteractionEnabled<T>(this T view, bool enabled = true) where T : UIView
        {
            view.UserInteractionEnabled = enabled;
            return view;
        }

        /// <summary>
        /// Adds a tap recogniser that runs the action, and turns on user interaction, which image
        /// views and labels have off.
        /// </summary>
        public static T WithTapGuestureRecognizer<T>(this T view, Action action) where T : UIView
        {
            view.UserInteractionEnabled = true;
            // Each call adds a new recogniser; ones added by earlier calls stay on the view.
            view.AddGestureRecognizer(new UITapGestureRecognizer(action));
            return view;
        }

        public static T WithTapAction<T>(this T view, Action action) where T : UIView
        {
            // The same as WithTapGuestureRecognizer with an action, under a shorter name.
            return view.WithTapGuestureRecognizer(action);
        }

        public static T WithContentHuggingPriority<T>(this T view, float priority, UILayoutConstraintAxis axis) where T : UIView
        {
            // A higher priority makes the view resist growing past its intrinsic size on that
            // axis. For example, 251 against a neighbour's 250 lets the neighbour take the extra
            // space.
            view.SetContentHuggingPriority(priority, axis);
            return view;
        }

        public static T WithDropShadow<T>(this T view) where T : UIView
        {
            view.Layer.ShadowColor = UIColor.Black.CGColor;
            // A black shadow at 20% opacity, 2 points down and blurred over a 4 point radius. It
            // shows only while ClipsToBounds is off.
            view.Layer.ShadowOpacity = 0.2f;
            view.Layer.ShadowOffset = new CGSize(0, 2);
            view.Layer.ShadowRadius = 4;
            return view;
        }

        /// <summary>
        /// Width over height. The constraint is only returned; the caller adds it.
        /// </summary>
        public static FluentLayout WithAspectRatio(this UIView view, nfloat ratio)
        {
            // The constraint reads width = height × ratio. With a ratio of 16/9 and a height of
            // 90, the width becomes 160.
            return view.Width().EqualTo().HeightOf(view).WithMultiplier(ratio);
        }

        // UILabel

        public static T WithText<T>(this T label, string text, UIColor textColor = null) where T : UILabel
        {
            label.Text = text;

            // A null colour keeps the label's current colour, so a WithText after WithTextColor
            // does not undo it.
            if (textColor != null)
            {
                label.TextColor = textColor;
            }

            return label;
        }

        public static T WithTextColor<T>(this T label, UIColor textColor) where T : UILabel
        {
            label.TextColor = textColor;
            return label;
        }

        public static T WithFont<T>(this T label, UIFont font) where T : UILabel
        {
            label.Font = font;
            return label;
        }

        /// <summary>
        /// Zero lines means as many as the text needs.
        /// </summary>
        public static T WithMultiline<T>(this T label, nint lines = 0, UITextAlignment? textAlignment = null) where T : UILabel
        {
            label.Lines = lines;
            // Word wrap is forced here, so a WithBreakMode must come after WithMultiline to take
            // effect.
            label.LineBreakMode = UILineBreakMode.WordWrap;

            // A null alignment leaves whatever alignment the label already has.
            if (textAlignment.HasValue)
            {
                label.TextAlignment = textAlignment.Value;
            }

            return label;
        }

        /// <summary>
        /// It sets the same property as WithTextAlignment but defaults to centred, so a call with
        /// no argument centres the text.
        /// </summary>
        public static T WithTextAlign<T>(this T label, UITextAlignment textAlignment = UITextAlignment.Center) where T : UILabel
        {
            label.TextAlignment = textAlignment;
            return label;
        }

        public static T WithTextAlignment<T>(this T label, UITextAlignment textAlignment) where T : UILabel
        {
            label.TextAlignment = textAlignment;
            return label;
        }

        public static T WithBreakMode<T>(this T label, UILineBreakMode lineBreakMode) where T : UILabel
        {
            label.LineBreakMode = lineBreakMode;
            return label;
        }

        // UIImageView

        public static T WithImage<T>(this T imageView, UIImage image) where T : UIImageView
        {
            imageView.Image = image;
            return imageView;
        }

        // UIControl, UIButton, UITextField

        public static T WithEnabled<T>(this T control, bool enabled) where T : UIControl
        {
            // A disabled control also stops receiving touch events.
            control.Enabled = enabled;
            return control;
        }

        public static T WithHorizontalAlignment<T>(this T control, UIControlContentHorizontalAlignment alignment) where T : UIControl
        {
            control.HorizontalAlignment = alignment;
            return control;
        }

        public static T WithTitle<T>(this T button, string title, UIControlState state = UIControlState.Normal) where T : UIButton
        {
            // A title set only for Normal is also used for the other states that have none of
            // their own.
            button.SetTitle(title, state);
            return button;
        }

        public static T WithTitleColor<T>(this T button, UIColor color, UIControlState state = UIControlState.Normal) where T : UIButton
        {
            button.SetTitleColor(color, state);
            return button;
        }

        public static T WithTitleEdgeInsets<T>(this T button, nfloat top, nfloat left, nfloat bottom, nfloat right) where T : UIButton
        {
            // The arguments come in UIEdgeInsets order: top, left, bottom, right.
            button.TitleEdgeInsets = new UIEdgeInsets(top, left, bottom, right);
            return button;
        }

        public static T WithImage<T>(this T button, UIImage image, UIControlState state = UIControlState.Normal) where T : UIButton
        {
            button.SetImage(image, state);
            return button;
        }

        public static T WithSetFont<T>(this T button, UIFont font) where T : UIButton
        {
            // The font goes straight onto the button's title label, the label that shows every
            // state's title.
            button.TitleLabel.Font = font;
            return button;
        }

        public static T WithKeyboardType<T>(this T textField, UIKeyboardType keyboardType) where T : UITextField
        {
            textField.KeyboardType = keyboardType;
            return textField;
        }

        // UIStackView

        public static T WithHorizontalAxis<T>(this T stackView) where T : UIStackView
        {
            stackView.Axis = UILayoutConstraintAxis.Horizontal;
            return stackView;
        }

        public static T WithVerticalAxis<T>(this T stackView) where T : UIStackView
        {
            stackView.Axis = UILayoutConstraintAxis.Vertical;
            return stackView;
        }

        /// <summary>
        /// Side by side, each arranged view as wide as the others.
        /// </summary>
        public static T WithEqualHorizontalFill<T>(this T stackView) where T : UIStackView
        {
            // The axis is set here too, so a later WithVerticalAxis turns this into equal-height
            // rows instead.
            stackView.Axis = UILayoutConstraintAxis.Horizontal;
            stackView.Distribution = UIStackViewDistribution.FillEqually;
            return stackView;
        }

        public static T WithSpacing<T>(this T stackView, nfloat spacing) where T : UIStackView
        {
            stackView.Spacing = spacing;
            return stackView;
        }

        public static T WithAlignment<T>(this T stackView, UIStackViewAlignment alignment) where T : UIStackView
        {
            stackView.Alignment = alignment;
            return stackView;
        }

        public static T WithDistribution<T>(this T stackView, UIStackViewDistribution distribution) where T : UIStackView
        {
            stackView.Distribution = distribution;
            return stackView;
        }

        // UIScrollView, UIPageControl, UIPickerView, UIActivityIndicatorView

        public static T WithPaging<T>(this T scrollView, bool pagingEnabled = true) where T : UIScrollView
        {
            // Paging stops scrolling at whole multiples of the scroll view's own bounds, so pages
            // must be exactly that size.
            scrollView.PagingEnabled = pagingEnabled;
            return scrollView;
        }

        public static T WithIndicatorColors<T>(this T pageControl, UIColor currentPageColor, UIColor pageColor) where T : UIPageControl
        {
            pageControl.CurrentPageIndicatorTintColor = currentPageColor;
            // The first colour marks the current page, the second all the other dots.
            pageControl.PageIndicatorTintColor = pageColor;
            return pageControl;
        }

        public static T WithModel<T>(this T pickerView, UIPickerViewModel model) where T : UIPickerView
        {
            pickerView.Model = model;
            return pickerView;
        }

        public static T WithLargeIndicator<T>(this T indicator) where T : UIActivityIndicatorView
        {
            indicator.ActivityIndicatorViewStyle = UIActivityIndicatorViewStyle.Large;
            return indicator;
        }

        public static T WithAnimationStarted<T>(this T indicator) where T : UIActivityIndicatorView
        {
            // Animation starts while the chain runs, before the indicator is added to any view.
            indicator.StartAnimating();
            return indicator;
        }

        // UITableView

        public static T WithDataSource<T>(this T tableView, UITableViewSource source) where T : UITableView
        {
            // In Xamarin.iOS, Source acts as both the data source and the delegate, so row
            // selection also goes to this object.
            tableView.Source = source;
            return tableView;
        }

        public static T WithSeparatorStyle<T>(this T tableView, UITableViewCellSeparatorStyle separatorStyle) where T : UITableView
        {
            tableView.SeparatorStyle = separatorStyle;
            return tableView;
        }

        public static T WithRegisteredCell<T>(this T tableView, Type cellType, string reuseIdentifier) where T : UITableView
        {
            // After registering, dequeuing with this identifier creates cells of cellType when
            // none are free for reuse.
            tableView.RegisterClassForCellReuse(cellType, reuseIdentifier);
            return tableView;
        }

        public static T WithRegisteredFooterHeaderCell<T>(this T tableView, Type viewType, string reuseIdentifier) where T : UITableView
        {
            tableView.RegisterClassForHeaderFooterViewReuse(viewType, reuseIdentifier);
            return tableView;
        }

        /// <summary>
        /// Rows take the height their constraints give them.
        /// </summary>
        public static T WithAutoHeights<T>(this T tableView) where T : UITableView
        {
            // Both are set to automatic, so a row's height comes only from its cell's constraints;
            // without constraints that run from the content view's top to its bottom, the row gets
            // no proper height.
            tableView.RowHeight = UITableView.AutomaticDimension;
            tableView.EstimatedRowHeight = UITableView.AutomaticDimension;
            return tableView;
        }
    }
}
