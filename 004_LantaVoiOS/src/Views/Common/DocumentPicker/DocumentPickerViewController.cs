/*
 * Lets the user pick one document type in a modal sheet. One document type sequence feeds both the
 * picker's model, which shows each type's Value as a row title, and the Select handler, which maps
 * the picked row back to a type by position. Both therefore depend on the sequence giving the same
 * order each time it is enumerated. The starting row is found by matching Value against the given
 * name. Select passes the type to the callback and then dismisses; Cancel only dismisses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentPicker
{
    /// <summary>
    /// Modal sheet with a one-column document type picker and Select/Cancel buttons. On Select,
    /// the chosen type goes to the callback before the sheet dismisses.
    /// </summary>
    public class DocumentPickerViewController : UIViewController
    {
        private readonly IEnumerable<DocumentType> _documentTypes;
        private readonly string _selectedDocumentType;

        private readonly IResourceService _resourceService;

        private readonly Action<DocumentType> _selectedAction;

        /// <summary>
        /// Created in ViewDidLoad. The Select handler reads its selected row, so the handler needs
        /// the view to have loaded.
        /// </summary>
        private UIPickerView _pickerView;

        /// <summary>
        /// The selected type is matched on the shown name, Value; a null or unknown one leaves
        /// the picker on its first row.
        /// </summary>
        public DocumentPickerViewController(IEnumerable<DocumentType> documentTypes, string selectedDocumentType, IResourceService resourceService, Action<DocumentType> selectedAction)
        {
            _documentTypes = documentTypes ?? throw new ArgumentNullException(nameof(documentTypes));
            _selectedDocumentType = selectedDocumentType;
            _resourceService = resourceService ?? throw new ArgumentNullException(nameof(resourceService));
            _selectedAction = selectedAction ?? throw new ArgumentNullException(nameof(selectedAction));
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;

            _pickerView = new UIPickerView
            {
                Model = new DocumentTypePickerViewModel(_documentTypes),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // Example: with Values A, B and C and the name B, the index is 1. A null entry gives a
            // null Value, which would equal a null name, so the check below also requires a
            // non-empty name.
            var selectedIndex = _documentTypes.ToList().FindIndex(x => x?.Value == _selectedDocumentType);
            if (!string.IsNullOrEmpty(_selectedDocumentType) && selectedIndex >= 0)
            {
                // Selects without animation in component 0, the picker's only column.
                _pickerView.Select(selectedIndex, 0, false);
            }

            // Both button titles are resource keys passed to the button classes.
            var selectButton = new PrimaryButton(_resourceService, "CommonLabelSelect");
            var cancelButton = new OutlineButton(_resourceService, "CommonLabelCancel");

            selectButton.TouchUpInside += SelectButtonOnTouchUpInside;
            cancelButton.TouchUpInside += CancelButtonOnTouchUpInside;

            View.AddSubviews(_pickerView, selectButton, cancelButton);
            // The layout stacks from the bottom up. Cancel sits 16 points above the bottom edge
            // and Select 8 points above Cancel. The picker fills the space from the top down to 8
            // points above Select, and both buttons keep a 16-point side margin.
            View.AddConstraints(
                                cancelButton.AtBottomOf(View, 16),
                                cancelButton.AtLeadingOf(View, 16),
                                cancelButton.AtTrailingOf(View, 16),
                                selectButton.Above(cancelButton, 8),
                                selectButton.AtLeadingOf(View, 16),
                                selectButton.AtTrailingOf(View, 16),
                                _pickerView.AtTopOf(View),
                                _pickerView.AtLeadingOf(View),
                                _pickerView.AtTrailingOf(View),
                                _pickerView.Above(selectButton, 8));
        }

        private void SelectButtonOnTouchUpInside(object sender, EventArgs e)
        {
            // Reads the row in column 0 as nint and casts it to int for the LINQ lookup.
            var selectedIndex = (int)_pickerView.SelectedRowInComponent(0);
            // ElementAtOrDefault gives null for an index outside the sequence or for a null entry
            // at that position.
            var selectedDocumentType = _documentTypes.ElementAtOrDefault(selectedIndex);

            // When there is no type at the row, the callback is skipped but the sheet is still
            // dismissed.
            if (selectedDocumentType != null)
            {
                _selectedAction(selectedDocumentType);
            }

            // When a presented controller calls DismissViewController, UIKit passes the dismissal
            // on to the controller that presented it.
            DismissViewController(true, null);
        }

        private void CancelButtonOnTouchUpInside(object sender, EventArgs e)
        {
            DismissViewController(true, null);
        }
    }

    /// <summary>
    /// Picker data source over the document types; each row shows Value.
    /// </summary>
    public class DocumentTypePickerViewModel : UIPickerViewModel
    {
        private readonly IEnumerable<DocumentType> _documentTypes;

        public DocumentTypePickerViewModel(IEnumerable<DocumentType> documentTypes)
        {
            _documentTypes = documentTypes ?? throw new ArgumentNullException(nameof(documentTypes));
        }

        public override nint GetComponentCount(UIPickerView pickerView)
        {
            return 1;
        }

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component)
        {
            // The count is taken each time the picker asks, and it sets how many rows the picker
            // shows.
            return _documentTypes.Count();
        }

        public override string GetTitle(UIPickerView pickerView, nint row, nint component)
        {
            // A null entry shows as an empty title.
            return _documentTypes.ElementAt((int)row)?.Value ?? string.Empty;
        }
    }
}
