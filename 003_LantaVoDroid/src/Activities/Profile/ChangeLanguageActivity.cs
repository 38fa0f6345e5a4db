/*
 * Lets the user pick the app language with three buttons that send "en", "ru" or "zh" to the view
 * model's change command. When the view model reports SelectedLanguage, the matching button gets a
 * trailing check drawable. The view model is resolved in the constructor, and OnCreate sets the
 * layout and toolbar title. OnResume subscribes to the buttons, the toolbar and PropertyChanged
 * before running the init command, so a selection raised during init already reaches the handler.
 * OnPause detaches the same handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.App;
using Android.Views;
using CommonServiceLocator;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using Android.Widget;
using static Android.Resource;
using static Android.Graphics.PorterDuff;

namespace LantaVo.Droid.Activities.Profile
{
    [Activity(Label = "ChangeLanguageActivity")]
    public class ChangeLanguageActivity : ActivityBase
    {
        /// <summary>
        /// Resolved once when the activity object is built and never replaced, so every lifecycle
        /// callback uses the same view model.
        /// </summary>
        readonly ChangeLanguagePresentationViewModel _viewModel;

        private List<string> _categories;

        private Toolbar _toolbar;
        private Button _buttonEnglish;
        private Button _buttonRussian;
        private Button _buttonChinese;

        public ChangeLanguageActivity()
        {
            _viewModel = ServiceLocator.Current.GetInstance<ChangeLanguagePresentationViewModel>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChangeLanguageLayout);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.ChangeLanguageActionBarTitle));
        }

        protected override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            // Runs after RegisterEvents so that the current language, if init raises it, is drawn
            // at once.
            _viewModel.InitCommand.Execute(null);
        }

        /// <summary>
        /// Reuses the recycled row when one is given and inflates CategoryItemLayout only when it
        /// is null. It then writes the string into the row's category label and returns the row.
        /// </summary>
        private View GetViewDelegate(int position, string dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = LayoutInflater.Inflate(Resource.Layout.CategoryItemLayout, null);
            }

            recycledView.FindViewById<TextView>(Resource.Id.categoryNameLabel).Text = dataContext;


            return recycledView;
        }

        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            ButtonEnglish.Click += ButtonEnglishOnClick;
            ButtonRussian.Click += ButtonRussianOnClick;
            ButtonChinese.Click += ButtonChineseOnClick;

            // The navigation handler comes from the base activity.
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;

            // Removed in UnregisterEvents, so property changes raised while the activity is paused
            // do not touch its views.
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ButtonEnglish.Click -= ButtonEnglishOnClick;
            ButtonRussian.Click -= ButtonRussianOnClick;
            ButtonChinese.Click -= ButtonChineseOnClick;

            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;

            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #region UI Event Handling

        private void ButtonEnglishOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ChangeAppLanguageCommand.Execute("en");
        }
        private void ButtonRussianOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ChangeAppLanguageCommand.Execute("ru");
        }

        private void ButtonChineseOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ChangeAppLanguageCommand.Execute("zh");
        }

        #endregion UI Event Handling

        #region Private Methods
        /// <summary>
        /// Clears the compound drawables on all three buttons, so at most one button shows the
        /// check mark afterwards.
        /// </summary>
        private void ClearAllButtonSelections()
        {
            ButtonEnglish.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            ButtonRussian.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
            ButtonChinese.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        #endregion Private Methods

        #region Data Changed Handling
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // SelectedLanguage is the only property handled here; any other property name is
                // ignored.
                case nameof(_viewModel.SelectedLanguage):
                    HandleLanguageChange(_viewModel.SelectedLanguage);
                    break;
            }
        }

        /// <summary>
        /// Matches the language code exactly. "zh" and "ru" mark their own buttons, while "en",
        /// null or any other code, such as "de", falls to default and marks English.
        /// </summary>
        private void HandleLanguageChange(string selectedLanguage)
        {
            switch (selectedLanguage)
            {
                case "zh":
                    ClearAllButtonSelections();
                    // The arguments are left, top, right and bottom, so the icon is drawn at the
                    // button's right edge.
                    ButtonChinese.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.SelectedLanguageItemIcon, Theme), null);
                    break;
                case "ru":
                    ClearAllButtonSelections();
                    ButtonRussian.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.SelectedLanguageItemIcon, Theme), null);
                    break;
                case "en":
                default:
                    ClearAllButtonSelections();
                    ButtonEnglish.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(Resource.Drawable.SelectedLanguageItemIcon, Theme), null);
                    break;
            }

        }
        #endregion Data Changed Handling

        #region UI Bindings

        /// <summary>
        /// Each binding looks its view up once and caches it in the backing field.
        /// </summary>
        private Toolbar Toolbar =>
            _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.authenticationToolbar));

        private Button ButtonEnglish =>
            _buttonEnglish ?? (_buttonEnglish = FindViewById<Button>(Resource.Id.languageButtonEnglish));

        private Button ButtonRussian =>
            _buttonRussian ?? (_buttonRussian = FindViewById<Button>(Resource.Id.languageButtonRussian));

        private Button ButtonChinese =>
            _buttonChinese ?? (_buttonChinese = FindViewById<Button>(Resource.Id.languageButtonChinese));
        #endregion UI Bindings
    }
}
