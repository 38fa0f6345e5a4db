// Stands in for the phone's screen and touch input, for UIApplication.Main: lists what the controller on top shows
// (its class, its navigation bar, the texts of its visible views, its table rows, the tabs, or an alert), or the
// system prompt that waits above it, and finds what a `tap <text or id>`, `type <id> <text>` or `back` line means
// (see UIApplicationMain.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Foundation;

namespace UIKit
{
    sealed class HostScreen
    {
        // Rows after these many in a table or picker are not printed, but can still be tapped.
        const int MaxRows = 50;
        const int MaxRowsRead = 500;

        // One thing on the screen: the line printed for it and what a tap on it does.
        sealed class Entry
        {
            public string Line;
            public string Id;
            public string Text;
            public string Hint;
            public Action Tap;
            public UIView Field;
            public bool IsText;
        }

        string _last;

        // The controllers from the key window's root down to the one on top: what each presents, the top of a
        // navigation controller, the selected tab.
        static List<UIViewController> Chain()
        {
            var chain = new List<UIViewController>();
            var app = UIApplication.SharedApplication;
            var window = app.KeyWindow ?? app.Windows.LastOrDefault(w => w.RootViewController != null);
            for (var controller = window?.RootViewController; controller != null && !chain.Contains(controller);)
            {
                chain.Add(controller);
                controller = controller.PresentedViewController
                    ?? (controller as UINavigationController)?.TopViewController
                    ?? (controller as UITabBarController)?.SelectedViewController;
            }
            return chain;
        }

        // The app waits on the user while a system prompt, an alert, a share sheet, a camera or a photo picker is up.
        public bool WaitsOnUser()
            => SystemPrompt.Current != null || Chain().LastOrDefault() is UIAlertController or UIActivityViewController or UIImagePickerController or PhotosUI.PHPickerViewController;

        // The layout pass after each turn of the main thread: what is pending in the views of the controllers on screen
        // and of the key window is laid out.
        public void LayOut()
        {
            foreach (var controller in Chain())
                controller.ViewIfLoaded?.LayoutIfNeeded();
            UIApplication.SharedApplication.KeyWindow?.LayoutIfNeeded();
        }

        public void CameUp(UIViewController controller)
        {
            if (Chain().LastOrDefault() == controller)
                PrintIfChanged();
        }

        // Prints the screen when it differs from the one printed last.
        public void PrintIfChanged()
        {
            string text;
            try
            {
                text = string.Join(Environment.NewLine, Lines());
            }
            catch (Exception e)
            {
                text = "[host] could not read the screen: " + e;
            }
            if (text == _last)
                return;
            _last = text;
            Console.WriteLine(text);
            Console.Out.Flush();
        }

        IEnumerable<string> Lines()
        {
            var chain = Chain();
            var prompt = SystemPrompt.Current != null;
            if (chain.Count == 0 && !prompt)
                return new[] { "== no screen" };
            return new[] { "== " + (prompt ? "system prompt" : chain.Last().GetType().FullName) }.Concat(Entries(chain).Where(e => e.Line != null).Select(e => "   " + e.Line));
        }

        List<Entry> Entries(List<UIViewController> chain)
        {
            var entries = new List<Entry>();
            if (SystemPrompt.Current is SystemPrompt prompt)
            {
                entries.Add(new Entry { Line = "alert " + Quote(prompt.Title), Text = prompt.Title });
                if (!string.IsNullOrEmpty(prompt.Message))
                    entries.Add(new Entry { Line = "message " + Quote(prompt.Message), Text = prompt.Message });
                entries.Add(new Entry { Line = "action \"Allow\"", Text = "Allow", Tap = () => prompt.Answer(true) });
                entries.Add(new Entry { Line = "action \"Don't Allow\"", Text = "Don't Allow", Tap = () => prompt.Answer(false) });
                return entries;
            }
            var top = chain.Last();
            var names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
            Name(top, names);
            if (top is UIAlertController alert)
            {
                if (!string.IsNullOrEmpty(alert.Title))
                    entries.Add(new Entry { Line = "alert " + Quote(alert.Title), Text = alert.Title });
                if (!string.IsNullOrEmpty(alert.Message))
                    entries.Add(new Entry { Line = "message " + Quote(alert.Message), Text = alert.Message });
                foreach (var action in alert.Actions)
                    entries.Add(new Entry
                    {
                        Line = "action " + Quote(action.Title) + (action.Style == UIAlertActionStyle.Cancel ? " (cancel)" : ""),
                        Text = action.Title, Tap = () => alert.Choose(action),
                    });
                return entries;
            }
            if (top is UIActivityViewController share)
            {
                entries.Add(new Entry { Line = "share " + Quote(string.Join(" | ", share.ActivityItems.Select(i => i?.ToString()))) });
                return entries;
            }
            var nav = NavigationOf(chain, top);
            if (nav != null && !nav.NavigationBarHidden)
                NavigationBar(nav, top, entries, names);
            // What the app put on the key window itself lies above the screens.
            var window = UIApplication.SharedApplication.KeyWindow;
            foreach (var view in window?.Subviews.Where(v => v != window.RootViewController?.ViewIfLoaded) ?? Array.Empty<UIView>())
                Walk(view, entries, names, null);
            Walk(top.View, entries, names, null);
            var tabs = chain.OfType<UITabBarController>().LastOrDefault();
            if (tabs != null && !tabs.TabBar.Hidden && !top.HidesBottomBarWhenPushed
                && !chain.Skip(chain.IndexOf(tabs) + 1).Any(c => c.PresentingViewController != null))
                foreach (var controller in tabs.ViewControllers)
                {
                    var title = controller.TabBarItem.Title ?? controller.Title;
                    entries.Add(new Entry
                    {
                        Line = "tab " + Quote(title) + (controller == tabs.SelectedViewController ? " (selected)" : ""),
                        Id = controller.TabBarItem.AccessibilityIdentifier, Text = title, Tap = () => tabs.Select(controller),
                    });
                }
            return entries;
        }

        // The navigation controller that shows the controller on top, if any.
        static UINavigationController NavigationOf(List<UIViewController> chain, UIViewController top)
            => chain.Count > 1 && chain[chain.Count - 2] is UINavigationController nav && nav.TopViewController == top ? nav : null;

        void NavigationBar(UINavigationController nav, UIViewController top, List<Entry> entries, Dictionary<object, string> names)
        {
            var item = top.NavigationItem;
            var title = item.Title ?? top.Title;
            var back = nav.ViewControllers.Length > 1 && !item.HidesBackButton && item.LeftBarButtonItem == null;
            entries.Add(new Entry { Line = "navigation bar " + Quote(title) + (back ? " (back)" : ""), Text = title });
            if (item.TitleView != null)
                Walk(item.TitleView, entries, names, null);
            foreach (var button in (item.LeftBarButtonItems ?? Array.Empty<UIBarButtonItem>()).Concat(item.RightBarButtonItems ?? Array.Empty<UIBarButtonItem>()))
            {
                var id = button.AccessibilityIdentifier ?? names.GetValueOrDefault(button)
                    ?? (button.CustomView == null ? null : button.CustomView.AccessibilityIdentifier ?? names.GetValueOrDefault(button.CustomView));
                var text = button.Title ?? (button.CustomView == null ? null : string.Join(" | ", Texts(button.CustomView))) ?? button.SystemItem?.ToString();
                entries.Add(new Entry
                {
                    Line = "bar button" + (id == null ? "" : " " + id) + " " + Quote(text) + (button.Enabled ? "" : " (disabled)"),
                    Id = id, Text = text, Tap = () => TapBarButton(button),
                });
            }
        }

        static void TapBarButton(UIBarButtonItem button)
        {
            if (!button.Enabled)
                Console.WriteLine("[host] that button is disabled");
            else if (button.CustomView is UIControl control)
                Touch(control);
            else if (button.CustomView != null && HasTap(button.CustomView))
                Recognize(button.CustomView);
            else
                button.Tap();
        }

        // Gives a name to the views and bar items held in the app's fields of the owner (a controller or a view of the
        // app's own); the first name found stays.
        static void Name(object owner, Dictionary<object, string> names)
        {
            for (var type = owner.GetType(); type != null && type.Assembly != typeof(UIView).Assembly; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType.IsValueType)
                        continue;
                    var value = field.GetValue(owner);
                    if ((value is UIView || value is UIBarItem) && !names.ContainsKey(value))
                    {
                        var backing = Regex.Match(field.Name, "^<(.+)>k__BackingField$");
                        names[value] = backing.Success ? backing.Groups[1].Value : field.Name;
                    }
                }
        }

        // A button with neither id nor title goes by the name of the nearest view that holds it and has one (`holder`).
        void Walk(UIView view, List<Entry> entries, Dictionary<object, string> names, Action rowTap, string holder = null)
        {
            if (view == null || view.Hidden || view.Alpha == 0)
                return;
            Name(view, names);
            var id = view.AccessibilityIdentifier ?? names.GetValueOrDefault(view)
                ?? (view is UIButton untitled && string.IsNullOrEmpty(untitled.CurrentTitle ?? untitled.TitleLabel?.Text) ? holder : null);
            var named = view.GetType().Name + (id == null ? "" : " " + id);
            switch (view)
            {
                case UIButton button:
                    var title = button.CurrentTitle ?? button.TitleLabel?.Text;
                    entries.Add(new Entry { Line = named + " " + Quote(title) + Disabled(button), Id = id, Text = title, Tap = () => Touch(button) });
                    return;
                case UISwitch toggle:
                    entries.Add(new Entry
                    {
                        Line = named + (toggle.On ? " [x]" : " [ ]") + Disabled(toggle), Id = id,
                        Tap = () =>
                        {
                            if (!Usable(toggle))
                                return;
                            toggle.On = !toggle.On;
                            toggle.SendActionForControlEvents(UIControlEvent.ValueChanged);
                        },
                    });
                    return;
                case UITextField field:
                    var shown = field.SecureTextEntry ? new string('•', field.Text.Length) : field.Text;
                    var hint = field.Placeholder ?? field.AttributedPlaceholder?.Value;
                    entries.Add(new Entry
                    {
                        Line = named + " " + Quote(shown) + (string.IsNullOrEmpty(hint) ? "" : " placeholder " + Quote(hint)) + Disabled(field),
                        Id = id, Text = field.Text, Hint = hint, Field = field, Tap = () => field.BecomeFirstResponder(),
                    });
                    foreach (var subview in field.Subviews)
                        Walk(subview, entries, names, rowTap);
                    return;
                case UISearchBar bar:
                    entries.Add(new Entry
                    {
                        Line = named + " " + Quote(bar.Text) + (string.IsNullOrEmpty(bar.Placeholder) ? "" : " placeholder " + Quote(bar.Placeholder)),
                        Id = id, Text = bar.Text, Hint = bar.Placeholder, Field = bar, Tap = () => bar.SearchTextField.BecomeFirstResponder(),
                    });
                    return;
                case UITableView table:
                    WalkTable(table, id, entries, names);
                    return;
                case UILabel label:
                    if (!string.IsNullOrEmpty(label.Text))
                        entries.Add(new Entry { Line = named + " " + Quote(label.Text), Id = id, Text = label.Text, Tap = ActionOf(label) ?? rowTap, IsText = true });
                    return;
                case UIActivityIndicatorView activity:
                    if (activity.IsAnimating)
                        entries.Add(new Entry { Line = named + " (busy)", Id = id });
                    return;
                case UIPickerView picker:
                    WalkPicker(picker, id, entries);
                    return;
                case UIDatePicker datePicker:
                    entries.Add(new Entry { Line = named + " " + Quote(datePicker.Date?.ToString()), Id = id });
                    return;
                case UIControl control when control.GetType().Assembly != typeof(UIView).Assembly:
                    var texts = string.Join(" | ", Texts(control));
                    entries.Add(new Entry { Line = named + " " + Quote(texts) + Disabled(control), Id = id, Text = texts, Tap = () => Touch(control) });
                    return;
            }
            if (HasTap(view))
            {
                var texts = Texts(view).ToList();
                if (id != null || texts.Count == 0)
                    entries.Add(new Entry { Line = named + (texts.Count == 0 ? "" : " " + Quote(string.Join(" | ", texts))), Id = id, Tap = () => Recognize(view) });
            }
            foreach (var subview in view.Subviews)
                Walk(subview, entries, names, rowTap, id ?? holder);
        }

        // A table's header, its sections' headers and footers and its rows as the source makes them (a tap on a row,
        // or on a text in it, selects the row, or recognizes the cell's own tap gesture; the controls in a row and the
        // texts in a view with its own tap gesture are listed after it), and its footer. The views held in the source's
        // fields take those fields' names.
        void WalkTable(UITableView table, string id, List<Entry> entries, Dictionary<object, string> names)
        {
            Walk(table.TableHeaderView, entries, names, null);
            var source = table.Source;
            var count = 0;
            var prefix = "row " + (id == null ? "" : id + " ");
            for (nint section = 0; source != null && section < table.NumberOfSections(); section++)
            {
                var header = table.SectionViewAt(section, false);
                Name(source, names);
                if (header != null)
                    Walk(header, entries, names, null);
                else if (source.TitleForHeader(table, section) is string sectionTitle)
                    entries.Add(new Entry { Line = "section " + Quote(sectionTitle), Text = sectionTitle });
                var rows = table.NumberOfRowsInSection(section);
                for (nint row = 0; row < rows && count < MaxRowsRead; row++)
                {
                    if (count++ == MaxRows)
                        entries.Add(new Entry { Line = "... more rows (not printed)" });
                    var printed = count <= MaxRows;
                    var path = NSIndexPath.FromRowSection(row, section);
                    var key = $"row {section}.{row}";
                    void Select() => SelectRow(table, path);
                    Action tap = Select;
                    var inner = new List<Entry>();
                    UITableViewCell cell;
                    try
                    {
                        cell = table.CellAt(path);
                        if (cell != null && HasTap(cell))
                            tap = () => Recognize(cell);
                        Walk(cell, inner, names, tap);
                    }
                    catch (Exception e)
                    {
                        entries.Add(new Entry { Line = printed ? $"{prefix}{section}.{row} (the cell fails: {e.GetType().Name}: {e.Message})" : null, Id = key, Tap = Select });
                        continue;
                    }
                    var own = inner.Where(i => i.Field != null || i.Tap != null && i.Tap != tap).ToList();
                    var texts = string.Join(" | ", inner.Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
                    var rowTexts = string.Join(" | ", inner.Except(own).Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
                    entries.Add(new Entry { Line = printed ? $"{prefix}{section}.{row} {Quote(texts)}{AccessoryOf(cell)}" : null, Id = key, Text = rowTexts, Tap = tap });
                    foreach (var entry in own)
                    {
                        entry.Line = printed ? "  " + entry.Line : null;
                        entries.Add(entry);
                    }
                }
                var footer = table.SectionViewAt(section, true);
                if (footer != null)
                    Walk(footer, entries, names, null);
            }
            Walk(table.TableFooterView, entries, names, null);
        }

        // The image a row shows at its right end (its accessory view), by name.
        static string AccessoryOf(UITableViewCell cell)
            => cell?.AccessoryView is UIImageView { Image.Name: string image } ? $" [{image}]" : "";

        // A picker's rows, component by component (a tap selects the row, as turning the wheel to it does).
        static void WalkPicker(UIPickerView picker, string id, List<Entry> entries)
        {
            var model = picker.Model;
            for (nint component = 0; model != null && component < model.GetComponentCount(picker); component++)
            {
                var rows = Math.Min(model.GetRowsInComponent(picker, component), MaxRowsRead);
                for (nint row = 0; row < rows; row++)
                {
                    var (c, r) = (component, row);
                    var title = model.GetTitle(picker, row, component);
                    if (row == MaxRows)
                        entries.Add(new Entry { Line = "... more rows (not printed)" });
                    entries.Add(new Entry
                    {
                        Line = row < MaxRows ? $"picker {(id == null ? "" : id + " ")}{component}.{row} {Quote(title)}" + (picker.SelectedRowInComponent(component) == row ? " (selected)" : "") : null,
                        Id = $"picker {component}.{row}", Text = title,
                        Tap = () =>
                        {
                            picker.Select(r, c, true);
                            model.Selected(picker, r, c);
                        },
                    });
                }
            }
        }

        static void SelectRow(UITableView table, NSIndexPath path)
        {
            if (!table.AllowsSelection)
            {
                Console.WriteLine("[host] the rows of that table cannot be selected");
                return;
            }
            table.SelectRow(path, true, UITableViewScrollPosition.None);
            table.Source?.RowSelected(table, path);
        }

        // The texts a view shows, its own and those of its visible subviews.
        static IEnumerable<string> Texts(UIView view)
        {
            if (view == null || view.Hidden || view.Alpha == 0)
                yield break;
            var own = view switch
            {
                UIButton button => button.CurrentTitle ?? button.TitleLabel?.Text,
                UILabel label => label.Text,
                UITextField field => field.Text,
                _ => null,
            };
            if (!string.IsNullOrEmpty(own))
                yield return own;
            if (view is UIButton || view is UITextField)
                yield break;
            foreach (var subview in view.Subviews)
                foreach (var text in Texts(subview))
                    yield return text;
        }

        static bool HasTap(UIView view) => view.UserInteractionEnabled && view.GestureRecognizers.Any(g => g.Enabled);

        static void Recognize(UIView view)
        {
            var size = view.Bounds.Size;
            // Nothing lays views out here, so a label has no size: the finger lands on the middle of its text.
            if (size.Width == 0 && view is UILabel { AttributedText: { } text }) {
                var layoutManager = new NSLayoutManager();
                var container = new NSTextContainer(CoreGraphics.CGSize.Empty);
                var storage = new NSTextStorage();
                storage.Append(text);
                layoutManager.AddTextContainer(container);
                storage.AddLayoutManager(layoutManager);
                size = layoutManager.GetUsedRect(container).Size;
            }
            foreach (var recognizer in view.GestureRecognizers.Where(g => g.Enabled))
                recognizer.Recognize(new CoreGraphics.CGPoint(size.Width / 2, size.Height / 2));
        }

        // What a tap on a text does: the control or tap gesture it sits in; inside a table cell, the row's.
        static Action ActionOf(UIView view)
        {
            for (var v = view; v != null && !(v is UITableViewCell); v = v.Superview)
            {
                if (v is UIControl control && !(v is UITextField))
                    return () => Touch(control);
                if (HasTap(v))
                    return () => Recognize(v);
            }
            return null;
        }

        static bool Usable(UIControl control)
        {
            if (control.Enabled && control.UserInteractionEnabled)
                return true;
            Console.WriteLine("[host] that control is disabled");
            return false;
        }

        static void Touch(UIControl control)
        {
            if (!Usable(control))
                return;
            control.SendActionForControlEvents(UIControlEvent.TouchDown | UIControlEvent.TouchUpInside);
            if (HasTap(control))
                Recognize(control);
        }

        static string Disabled(UIControl control) => control.Enabled ? "" : " (disabled)";

        static string Quote(string text) => "\"" + (text ?? string.Empty).Replace("\r", "").Replace("\n", " / ") + "\"";

        Entry Find(string key, Func<Entry, bool> usable)
        {
            var chain = Chain();
            if (chain.Count == 0 && SystemPrompt.Current == null)
                return null;
            var entries = Entries(chain).Where(usable).ToList();
            key = key.Trim();
            bool Same(string a) => a != null && string.Equals(a.Trim().TrimStart('_'), key.TrimStart('_'), StringComparison.OrdinalIgnoreCase);
            return entries.FirstOrDefault(e => Same(e.Id))
                ?? entries.FirstOrDefault(e => e.Text != null && e.Text.Split(" | ").Any(Same))
                ?? entries.FirstOrDefault(e => Same(e.Hint))
                ?? entries.FirstOrDefault(e => e.Text != null && e.Text.Contains(key, StringComparison.OrdinalIgnoreCase));
        }

        // `tap <text or id>`.
        public void Tap(string key)
        {
            var entry = Find(key, e => e.Tap != null);
            if (entry == null)
                Console.WriteLine($"[host] nothing to tap called \"{key}\"");
            else
                entry.Tap();
        }

        // `type <id> <text>`: the field with that id (or placeholder, or text) gets the text, as if typed.
        public void Type(string key, string text)
        {
            var entry = Find(key, e => e.Field != null);
            if (entry == null)
                Console.WriteLine($"[host] no text field called \"{key}\"");
            else if (entry.Field is UISearchBar bar)
                bar.Type(text);
            else if (entry.Field is UITextField field && Usable(field))
            {
                if (!field.BecomeFirstResponder())
                {
                    Console.WriteLine("[host] that field does not start editing");
                    return;
                }
                field.Clear();
                foreach (var character in text)
                    field.InsertText(character.ToString());
            }
        }

        // `back`: a system prompt is not allowed; an alert's cancel action; else, where the top screen was pushed or presented, its own left bar
        // button item if it has one, else a pop or a dismiss.
        public void Back()
        {
            if (SystemPrompt.Current is SystemPrompt prompt)
            {
                prompt.Answer(false);
                return;
            }
            var chain = Chain();
            var top = chain.LastOrDefault();
            if (top is UIAlertController alert)
            {
                var cancel = alert.Actions.FirstOrDefault(a => a.Style == UIAlertActionStyle.Cancel);
                if (cancel != null)
                    alert.Choose(cancel);
                else
                    alert.DismissViewController(true, null);
                return;
            }
            for (var i = chain.Count - 2; i >= 0; i--)
            {
                var nav = chain[i] as UINavigationController;
                var pushed = nav != null && nav.ViewControllers.Length > 1 && nav.TopViewController == chain[i + 1];
                var presented = chain[i + 1].PresentingViewController == chain[i];
                if (!pushed && !presented)
                    continue;
                var shownBy = NavigationOf(chain, top);
                var left = shownBy != null && !shownBy.NavigationBarHidden ? top.NavigationItem.LeftBarButtonItem : null;
                if (left != null)
                    TapBarButton(left);
                else if (pushed)
                    nav.PopViewController(true);
                else
                    chain[i].DismissViewController(true, null);
                return;
            }
            Console.WriteLine("[host] nothing to go back to");
        }

        // `pick`: in the photo picker or camera on top, the user picks the photo library's one photo, a blank 1×1 JPEG
        // (the camera takes the same), handed to the picker's delegate or handler. False when neither is up.
        public static bool Pick()
        {
            var photo = new UIImage(new NSData("/9j/2wBDAAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQH/wAALCAABAAEBAREA/8QAFAABAAAAAAAAAAAAAAAAAAAACv/EABQQAQAAAAAAAAAAAAAAAAAAAAD/2gAIAQEAAD8Afw//2Q==", NSDataBase64DecodingOptions.None));
            switch (Chain().LastOrDefault())
            {
                case PhotosUI.PHPickerViewController picker:
                    picker.Pick(new PhotosUI.PHPickerResult(new NSItemProvider(photo)));
                    return true;
                case UIImagePickerController camera:
                    camera.Pick(photo);
                    return true;
                default:
                    return false;
            }
        }
    }

    public partial class UITextField
    {
        // Deletes the text as the user would (select all, delete): offered to ShouldChangeCharacters first.
        internal void Clear()
        {
            if (Text.Length == 0)
                return;
            var range = new NSRange(0, Text.Length);
            if (!(ShouldChangeCharacters?.Invoke(this, range, string.Empty) ?? ModelDelegate?.ShouldChangeCharacters(this, range, string.Empty) ?? true))
                return;
            Text = string.Empty;
            SendActionForControlEvents(UIControlEvent.EditingChanged);
        }
    }
}
