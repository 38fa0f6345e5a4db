/*
 * Base for custom views: it fetches the resource service and then, by default, calls CreateLayout,
 * which in turn calls CreateLayoutConstraints. The subscribe, unsubscribe, keyboard and
 * property-change hooks are virtual no-ops for a hosting controller to call. SetErrorMessage shows
 * or clears a validation error on a text field.
 */
using System.Runtime.InteropServices;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;
using CommonServiceLocator;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.Portable.Api;
using LantaVo.iOS.Views.Common.Controls.TextField;

namespace LantaVo.iOS.Views.Common.Views
{
    public abstract class ViewBase : UIView
    {
        #region View content

        protected IResourceService ResourceService { get; private set; }

        /// <summary>
        /// The comparison is inclusive, so a screen height that converts to exactly 1136 counts as
        /// true.
        /// </summary>
        protected bool IsIPhone5orZoomed => UIScreen.MainScreen.Bounds.Height.PointsToPixels() <= 1136;
        #endregion

        #region Initializer

        protected ViewBase() : this(true)
        {

        }

        /// <summary>
        /// CreateLayout runs from this base constructor, before any derived constructor body, so
        /// overrides can't rely on fields that a subclass sets in its own constructor; pass false
        /// and call CreateLayout later when they need those fields.
        /// </summary>
        protected ViewBase(bool automaticLayoutCreation)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            if (automaticLayoutCreation)
            {
                CreateLayout();
            }
        }

        protected ViewBase(CGRect bounds) : this(bounds, true)
        {

        }

        /// <summary>
        /// Same flow as the constructor without bounds, but the bounds are handed to UIView first.
        /// </summary>
        protected ViewBase(CGRect bounds, bool automaticLayoutCreation) : base(bounds)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            if (automaticLayoutCreation)
            {
                CreateLayout();
            }
        }
        #endregion

        #region Layout
        protected virtual void CreateLayout()
        {
            CreateLayoutConstraints();
        }

        protected virtual void CreateLayoutConstraints()
        {

        }
        #endregion

        #region Those functions allows "MainViewController" to control this view. Their override is OPTIONAL, so you can allways ruse a "base.X" call if you don't need that specific function.
        public virtual void SubscribeEvents()
        {
            // Add your events subscriptions here, if any.
        }

        public virtual void UnsubscribeEvents()
        {
            // Add your events un-subscriptions here, if any.
        }

        public virtual bool HandleOnKeyboardChanged(bool isShowing, NFloat keyboardHeight)
        {
            // Add your keyboard change handling here.
            return false;
        }

        public virtual bool HandlePropertyChanged(string propertyName)
        {
            // Add your viewmodel propertychange handling here.
            return false;
        }
        #endregion

        protected virtual void SetErrorMessage(FloatLabeledTextField textField, ErrorFieldAndMessage validationProperty)
        {
            // A non-null entry shows its localized message and moves focus to the field; null
            // clears any error already shown.
            if (validationProperty != null)
            {
                textField.SetError(ResourceService.GetString(validationProperty.MessageKey));
                textField.BecomeFirstResponder();
            }
            else
            {
                textField.ClearError();
            }
        }
    }
}
