/*
 * Base for view models. It holds the shared services, offers init, back and clean-up commands,
 * raises property change events, and counts running tasks so that several overlapping ones show as
 * one busy state. DoWorkAsync brackets a task with StartWork and FinishWork. IsBusy stays true
 * until the last non-silent task ends, and BusyMessage is cleared only then.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Common
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private readonly INavigationService _navigationService;
        private readonly ITrackingService _trackingService;
        private readonly IResourceService _resourceService;
        private readonly IDialogService _dialogService;
        private readonly IDeeplinkService _deeplinkService;

        /// <summary>
        /// Number of non-silent tasks still running. Every StartWork must be matched by one
        /// FinishWork with the same isSilent value, or IsBusy stays wrong.
        /// </summary>
        private int _busyCount;
        private string _busyMessage;

        protected INavigationService NavigationService { get { return _navigationService; } }
        protected ITrackingService TrackingService { get { return _trackingService; } }
        public IResourceService ResourceService { get { return _resourceService; } }
        protected IDialogService DialogService { get { return _dialogService; } }
        protected IDeeplinkService DeeplinkService { get { return _deeplinkService; } }

        /// <summary>
        /// Used as the screen name for tracking. It is null unless a subclass overrides it.
        /// </summary>
        protected virtual string PageName { get; }

        public RelayCommand GoBackCommand { get; private set; }
        public RelayCommand InitCommand { get; private set; }
        public RelayCommand CleanUpCommand { get; private set; }

        protected ViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
        {
            _navigationService = navigationService;
            _trackingService = trackingService;
            _resourceService = resourceService;
            InitCommand = new RelayCommand(OnInit);
            GoBackCommand = new RelayCommand(OnGoBack);
            CleanUpCommand = new RelayCommand(OnCleanup);
        }

        protected ViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService)
            : this(navigationService, trackingService, resourceService)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Stores the deeplink service but leaves the dialog service null; the constructor above
        /// does the reverse, so no constructor sets both.
        /// </summary>
        protected ViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDeeplinkService deeplinkService)
            : this(navigationService, trackingService, resourceService)
        {
            _deeplinkService = deeplinkService;
        }

        protected virtual void OnCleanup()
        {
            //Override if needed
        }

        protected virtual void OnInit()
        {
            // Tracks the screen on init, so subclasses that override this should call the base to
            // keep that tracking.
            TrackingService.TrackScreen(PageName);
        }

        protected virtual void OnGoBack()
        {
            _navigationService.GoBack();
        }

        internal void TrackCommand(string trackMethodName)
        {
            // Falls back to the type name when PageName is null, and skips tracking when there is
            // no tracking service.
            _trackingService?.TrackEvent(TrackingStatics.Event_ButtonClick, trackMethodName, PageName ?? GetType().Name);
        }

        protected void NavigateToTargetPage(string navigationTarget)
        {
            if (!string.IsNullOrWhiteSpace(navigationTarget))
            {
                _navigationService.Navigate(navigationTarget, false);
            }
        }

        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            // A null name is sent as an empty string, which by INotifyPropertyChanged convention
            // means all properties changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName ?? string.Empty));
        }
        #endregion

        #region Busy Handling
        public virtual bool IsBusy => _busyCount > 0;

        public string BusyMessage
        {
            get { return _busyMessage; }
            set
            {
                if (_busyMessage != value)
                {
                    _busyMessage = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The counter is decremented on both success and failure, and the exception is rethrown
        /// unchanged. For example, two overlapping calls raise the count to 2; when the first ends
        /// it drops to 1, and IsBusy and the message stay until the second ends.
        /// </summary>
        protected virtual async Task DoWorkAsync(Func<Task> action, string workMessage = null, bool isSilent = false)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            StartWork(workMessage, isSilent);
            try
            {
                await action();
            }
            catch
            {
                FinishWork(isSilent);
                throw;
            }
            FinishWork(isSilent);
        }

        public virtual void StartWork(bool isSilent = false)
        {
            if (!isSilent)
            {
                Interlocked.Increment(ref _busyCount);
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public virtual void StartWork(string message, bool isSilent = false)
        {
            // Each new non-silent task overwrites the message, so the most recent one is shown.
            StartWork(isSilent);
            if (!isSilent)
            {
                BusyMessage = message;
            }
        }

        public virtual void FinishWork(bool isSilent = false)
        {
            if (!isSilent)
            {
                Interlocked.Decrement(ref _busyCount);
                RaisePropertyChanged(nameof(IsBusy));
                // The message is cleared only when no task is left. A count that has dropped below
                // zero also clears it.
                if (_busyCount <= 0)
                {
                    BusyMessage = null;
                }
            }
        }
        #endregion
    }
}
