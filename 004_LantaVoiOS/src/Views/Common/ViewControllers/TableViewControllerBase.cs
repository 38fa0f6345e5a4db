/*
 * Base table view controller with the same lazy view model and service resolution and the same
 * subscribe-while-visible pattern. ViewDidLoad applies the status bar style, calls the navigation
 * bar and layout hooks, and resets the property-change subscription. It then creates a loading
 * overlay that follows the view model's IsBusy and, unless a subclass opts out, runs InitCommand.
 * It also provides a back bar button that runs GoBackCommand, and a helper for the height above
 * the content.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CommonServiceLocator;
using UIKit;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.Controls;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public abstract class TableViewControllerBase<T> : UITableViewController, IViewController, IIdentifiableViewController where T : ViewModelBase
    {
        private bool _eventsSubscribed;

        private T _ViewModel;
        private IResourceService _resourceService;
        private INavigationService _navigationService;

        public UIBarButtonItem BackButton
        {
            get
            {
                // Each read of this property builds a new bar item with its own tap handler that
                // calls OnGoBack.
                var backButton = new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, (sender, args) =>
                {
                    OnGoBack();

                })
                { AccessibilityIdentifier = "CommonButtonBack" };

                return backButton;
            }
        }

        public string ViewName { get { return AccessibilityIdentifierHelper.GetViewName(this); } }

        /// <summary>
        /// The default is LightContent; it is applied in ViewDidLoad, so a value set after the view
        /// loads has no effect here.
        /// </summary>
        private UIStatusBarStyle _statusBarStyle = UIStatusBarStyle.LightContent;
        public UIStatusBarStyle StatusBarStyle
        {
            get { return _statusBarStyle; }
            set { _statusBarStyle = value; }
        }


        #region Properties

        public T ViewModel => _ViewModel ??= ServiceLocator.Current.GetInstance<T>();

        protected LoadingOverlay LoadingIndicator { get; set; }

        protected IResourceService ResourceService => _resourceService ??= ServiceLocator.Current.GetInstance<IResourceService>();

        protected INavigationService NavigationService => _navigationService ??= ServiceLocator.Current.GetInstance<INavigationService>();

        #endregion

        #region Constructors

        public TableViewControllerBase() : base()
        {
        }

        public TableViewControllerBase(UITableViewStyle style) : base(style)
        {
        }

        #endregion

        #region UIViewController Methods

        public override void ViewDidLoad()
        {
            UIApplication.SharedApplication.SetStatusBarStyle(StatusBarStyle, true);
            ConfigureNavigationBar();
            CreateLayout();

            // Removing before adding leaves exactly one handler attached even if one was added
            // earlier, because removing an absent handler does nothing.
            UnsubscribeEvents();
            SubscribeEvents();

            // The overlay covers the full screen and is created before InitCommand runs, so IsBusy
            // changes raised during initialization already have an overlay to show or hide.
            LoadingIndicator = new LoadingOverlay(UIScreen.MainScreen.Bounds, 0, UIActivityIndicatorViewStyle.Medium);

            // Subclasses return false from RunInitializationOnViewDidLoad to skip InitCommand
            // here.
            if (RunInitializationOnViewDidLoad())
                ViewModel.InitCommand.ExecuteAndTrack(null, $"ViewDidLoad");

            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated)
        {
            if (!_eventsSubscribed)
                SubscribeEvents();

            this.WillSetNavigationBarStyle(Colors.RainbowBlue, UIColor.White, UIStatusBarStyle.LightContent);

            base.ViewWillAppear(animated);
        }

        public override void ViewDidDisappear(bool animated)
        {
            UnsubscribeEvents();

            base.ViewDidDisappear(animated);
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }
        #endregion

        public virtual void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor, UIStatusBarStyle statusBarStyle)
        {
            this.NavigationController.SetNavigationBarStyle(backgroundColor, foregroundColor, statusBarStyle);
        }

        #region View Creation

        protected virtual bool RunInitializationOnViewDidLoad()
        {
            return true;
        }

        protected virtual void ConfigureNavigationBar()
        {
        }

        protected virtual void CreateLayout()
        {
            CreateLayoutConstraints();
        }

        protected virtual void CreateLayoutConstraints()
        {
        }

        #endregion

        #region Events

        protected virtual void SubscribeEvents()
        {
            _eventsSubscribed = true;

            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += PresentationViewModel_PropertyChanged;
            }
        }

        protected virtual void UnsubscribeEvents()
        {
            _eventsSubscribed = false;

            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= PresentationViewModel_PropertyChanged;
            }
        }

        protected virtual void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsBusy is handled by default; other property names are ignored unless a
            // subclass overrides this method.
            if (e.PropertyName.Equals("IsBusy"))
            {
                // Showing and hiding the overlay is marshalled to the main thread, since UIKit
                // views must be changed there.
                InvokeOnMainThread(() =>
                {
                    if (ViewModel.IsBusy)
                        LoadingIndicator.Show(true);
                    else
                        LoadingIndicator.Hide();
                });
            }
        }

        protected virtual void OnGoBack()
        {
            ViewModel.GoBackCommand.ExecuteAndTrack(null, $"OnGoBack");
        }

        /// <summary>
        /// With a navigation controller, the result is the bar height plus the status bar height,
        /// for example 44 + 20 = 64. Without one, it is the status bar height alone.
        /// </summary>
        public NFloat GetViewHeaderHeight()
        {
            if (NavigationController != null)
                return NavigationController.NavigationBar.Bounds.Height + UIApplication.SharedApplication.StatusBarFrame.Height;
            else
                return UIApplication.SharedApplication.StatusBarFrame.Height;
        }

        #endregion

        /// <summary>
        /// Virtual so subclasses can refresh more than the rows; by default the whole table is
        /// reloaded.
        /// </summary>
        public virtual void ReloadData()
        {
            TableView.ReloadData();
        }
    }
}
