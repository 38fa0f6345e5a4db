// Stand-in for the phone's screen and touch input: lists what the top activity shows (its class, its fragments, the
// texts of its visible views, its dialogs; of a frame's children only the topmost that shows something) and finds what
// a `tap <text or id>`, `type <id> <text>` or `swipe left|right` line means.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Support.Design.Internal;
using Android.Views;
using Android.Widget;

namespace LantaVo.DroidHost
{
    /// <summary>
    /// Turns the top activity into printable lines and into Entry records, each holding what a tap
    /// or typed text does to one view. Walk goes down the view tree from the content view and from
    /// each overlay the Activities object gives. A dialog fragment is walked after the content
    /// view. Of a plain FrameLayout's children, it keeps only the last one that yields an entry.
    /// TopDialog prunes the dialogs that DialogShown collected down to those still showing; while
    /// one is up, Tap and Type see only that dialog's entries. Find matches the key against an
    /// entry's id, then its whole text, then a unique entry whose text contains it. PrintIfChanged
    /// prints only when the text differs from the last print, and never before the first activity
    /// exists.
    /// </summary>
    sealed class Screen
    {
        /// <summary>One thing on the screen: the line printed for it and what a tap on it does.</summary>
        sealed class Entry
        {
            public string Line;
            public string Id;
            public string Text;
            public Action Tap;
            public string Hint;
            public Action<string> Type;
        }

        readonly Activities activities;
        readonly Layouts layouts;
        readonly List<Dialog> dialogs = new List<Dialog>();
        string last;

        public Screen(Activities activities, Layouts layouts)
        {
            this.activities = activities;
            this.layouts = layouts;
        }

        public void DialogShown(Dialog dialog) => dialogs.Add(dialog);

        /// <summary>The last dialog shown over the top activity (a dialog of an activity below stays behind it).</summary>
        public Dialog TopDialog
        {
            get {
                dialogs.RemoveAll(d => !d.IsShowing);
                return dialogs.LastOrDefault(d => !(d.Context is Activity) || d.Context == activities.Top);
            }
        }

        /// <summary>Prints the screen when it differs from the one printed last.</summary>
        public void PrintIfChanged()
        {
            var text = string.Join(Environment.NewLine, Lines());
            if (text == last || last == null && activities.Top == null)
                return;
            last = text;
            Console.WriteLine(text);
            Console.Out.Flush();
        }

        IEnumerable<string> Lines()
        {
            var activity = activities.Top;
            if (activity == null) {
                yield return "== no activity";
                yield break;
            }
            yield return "== " + activity.GetType().FullName;
            foreach (var fragment in activities.Fragments(activity))
                yield return "   fragment " + fragment.GetType().FullName;
            foreach (var entry in Entries(activity, false))
                yield return "   " + entry.Line;
            var dialog = TopDialog;
            if (dialog != null) {
                yield return "   -- dialog";
                foreach (var entry in DialogEntries(dialog))
                    yield return "      " + entry.Line;
            }
        }

        /// <summary>What the user can see and touch: the dialog on top alone when there is one, else the activity's
        /// content and its dialog fragments.</summary>
        IEnumerable<Entry> Entries(Activity activity, bool touchable)
        {
            var dialog = TopDialog;
            if (touchable && dialog != null)
                return DialogEntries(dialog);
            var entries = new List<Entry>();
            Walk(activity.FindViewById(Android.Resource.Id.Content), entries);
            foreach (var overlay in activities.Overlays(activity))
                Walk(overlay, entries);
            return entries;
        }

        IEnumerable<Entry> DialogEntries(Dialog dialog)
        {
            var entries = new List<Entry>();
            if (dialog is AlertDialog alert) {
                if (!string.IsNullOrEmpty(alert.Title))
                    entries.Add(new Entry { Line = "title " + Quote(alert.Title), Text = alert.Title });
                if (!string.IsNullOrEmpty(alert.Message))
                    entries.Add(new Entry { Line = "message " + Quote(alert.Message), Text = alert.Message });
                Walk(alert.View, entries);
                if (dialog is DatePickerDialog picker)
                    entries.Add(new Entry {
                        Line = "date " + picker.Date.ToString("yyyy-MM-dd") + " (type date <yyyy-mm-dd>)", Id = "date",
                        Type = typed => {
                            if (DateTime.TryParseExact(typed, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                                picker.PerformDateSet(date);
                            else
                                Console.WriteLine("[host] a date is written yyyy-mm-dd");
                        },
                    });
                if (alert.PositiveText != null)
                    entries.Add(new Entry { Line = "button " + Quote(alert.PositiveText), Text = alert.PositiveText, Tap = () => alert.PerformButton(AlertDialog.ButtonPositive) });
                if (alert.NegativeText != null)
                    entries.Add(new Entry { Line = "button " + Quote(alert.NegativeText), Text = alert.NegativeText, Tap = () => alert.PerformButton(AlertDialog.ButtonNegative) });
            }
            return entries;
        }

        void Walk(View view, List<Entry> entries)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            var id = layouts.IdName(view.Id);
            string kind = view.GetType().Name;
            string named = kind + (id == null ? "" : " " + id);
            switch (view) {
                case BottomNavigationItemView item:
                    var title = Texts(item).FirstOrDefault() ?? string.Empty;
                    entries.Add(new Entry { Line = "tab " + (id ?? "") + " " + Quote(title), Id = id, Text = title, Tap = () => Nothing(item.PerformClick()) });
                    return;
                case EditText field:
                    var hint = string.IsNullOrEmpty(field.Hint) ? (field.Parent as Android.Support.Design.Widget.TextInputLayout)?.Hint : field.Hint;
                    entries.Add(new Entry {
                        Line = named + " " + Quote(field.Text) + (string.IsNullOrEmpty(hint) ? "" : " hint " + Quote(hint))
                            + (string.IsNullOrEmpty(field.Error) ? "" : " error " + Quote(field.Error)),
                        Id = id, Text = field.Text, Hint = hint, Tap = () => Click(field),
                        Type = typed => {
                            field.RequestFocus();
                            Keys(field, typed);
                        },
                    });
                    return;
                case CompoundButton check:
                    entries.Add(new Entry {
                        Line = named + (check.Checked ? " [x] " : " [ ] ") + Quote(check.Text) + (string.IsNullOrEmpty(check.Error) ? "" : " error " + Quote(check.Error)),
                        Id = id, Text = check.Text, Tap = () => check.PerformClick(),
                    });
                    return;
                case Button button:
                    entries.Add(new Entry { Line = named + " " + Quote(button.Text), Id = id, Text = button.Text, Tap = () => Click(button) });
                    return;
                case TextView text:
                    if (!string.IsNullOrEmpty(text.Text) || text.Hint != null)
                        entries.Add(new Entry { Line = named + " " + Quote(text.Text), Id = id, Text = text.Text, Tap = () => Click(text) });
                    return;
                case TextSwitcher switcher:
                    entries.Add(new Entry { Line = named + " " + Quote(switcher.CurrentText), Id = id, Text = switcher.CurrentText, Tap = () => Click(switcher) });
                    return;
                case ImageButton image:
                    entries.Add(new Entry { Line = named, Id = id, Tap = () => Click(image) });
                    return;
                case ProgressBar progress:
                    entries.Add(new Entry { Line = named + (progress.Indeterminate ? " (busy)" : "") });
                    return;
                case Toolbar toolbar:
                    entries.Add(new Entry { Line = named + (string.IsNullOrEmpty(toolbar.Title) ? "" : " " + Quote(toolbar.Title)), Id = id, Text = toolbar.Title, Tap = () => Nothing(toolbar.PerformNavigationClick()) });
                    break;
                case Spinner spinner:
                    var choices = Choices(spinner);
                    int at = spinner.SelectedItemPosition;
                    var chosen = at >= 0 && at < choices.Count ? choices[at] : string.Empty;
                    entries.Add(new Entry {
                        Line = $"{named} {Quote(chosen)} ({choices.Count} choices)", Id = id, Text = chosen,
                        Type = typed => Pick(spinner, choices, typed),
                    });
                    return;
                case ListView list:
                    WalkList(list, entries);
                    return;
                case Android.Support.Design.Widget.TextInputLayout input when !string.IsNullOrEmpty(input.Error):
                    entries.Add(new Entry { Line = named + " error " + Quote(input.Error), Id = id });
                    break;
            }
            if (view.GetType() == typeof(FrameLayout)) {
                // A frame draws its children one over the other: the topmost that shows something covers the others.
                var group = (ViewGroup) view;
                for (int i = group.ChildCount - 1, before = entries.Count; i >= 0 && entries.Count == before; i--)
                    Walk(group.GetChildAt(i), entries);
            } else if (view is ViewGroup group) {
                for (int i = 0; i < group.ChildCount; i++)
                    Walk(group.GetChildAt(i), entries);
            }
        }

        /// <summary>A list's headers, the rows its adapter makes (a tap on a row's text taps the row), and its
        /// footers.</summary>
        void WalkList(ListView list, List<Entry> entries)
        {
            var id = layouts.IdName(list.Id);
            foreach (var header in list.HeaderViews)
                Walk(header, entries);
            var adapter = list.Adapter;
            for (int position = 0; adapter != null && position < adapter.Count; position++) {
                var row = adapter.GetView(position, null, list);
                var rows = new List<Entry>();
                Walk(row, rows);
                int at = list.HeaderViewsCount + position;
                long itemId = adapter.GetItemId(position);
                var texts = string.Join(" | ", rows.Where(r => !string.IsNullOrEmpty(r.Text)).Select(r => r.Text));
                entries.Add(new Entry {
                    Line = $"row {(id == null ? "" : id + " ")}{position} {Quote(texts)}",
                    Text = rows.Select(r => r.Text).FirstOrDefault(t => !string.IsNullOrEmpty(t)),
                    Tap = () => list.PerformItemClick(row, at, itemId),
                });
                foreach (var entry in rows.Where(r => r.Type != null || r.Tap != null && r.Text == null))
                    entries.Add(entry);
            }
            foreach (var footer in list.FooterViews)
                Walk(footer, entries);
        }

        /// <summary>The text of each entry a spinner's adapter makes.</summary>
        static List<string> Choices(Spinner spinner)
        {
            var choices = new List<string>();
            for (int i = 0; spinner.Adapter != null && i < spinner.Adapter.Count; i++)
                choices.Add(string.Join(" ", Texts(spinner.Adapter.GetView(i, null, spinner))));
            return choices;
        }

        /// <summary>Picks the spinner entry with that text (or the one entry holding it).</summary>
        static void Pick(Spinner spinner, List<string> choices, string text)
        {
            int at = choices.FindIndex(c => string.Equals(c, text, StringComparison.OrdinalIgnoreCase));
            var holding = choices.Select((c, i) => (c, i)).Where(x => x.c.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (at < 0 && holding.Count == 1)
                at = holding[0].i;
            if (at < 0)
                Console.WriteLine($"[host] no single choice \"{text}\" in: {string.Join(" | ", choices)}");
            else
                spinner.SetSelection(at);
        }

        static IEnumerable<string> Texts(View view)
        {
            if (view is TextView text && !string.IsNullOrEmpty(text.Text))
                yield return text.Text;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Texts(group.GetChildAt(i)))
                        yield return child;
        }

        /// <summary>What a keyboard sends to the field: Del until it is empty, then each character, every key down and
        /// up.</summary>
        static void Keys(EditText field, string typed)
        {
            void Press(Keycode code, char character)
            {
                field.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, code) { UnicodeChar = character });
                field.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, code) { UnicodeChar = character });
            }
            for (int left = field.Text.Length; left > 0; left--)
                Press(Keycode.Del, '\0');
            foreach (var character in typed)
                Press(Keycode.Unknown, character);
        }

        /// <summary>A tap: the view's click handlers, else those of the nearest view around it that has some.</summary>
        static void Click(View view)
        {
            if (!view.Enabled) {
                Console.WriteLine("[host] that view is disabled");
                return;
            }
            for (View target = view; target != null; target = target.Parent)
                if (target.PerformClick())
                    return;
            Nothing(false);
        }

        static void Nothing(bool handled)
        {
            if (!handled)
                Console.WriteLine("[host] the tap does nothing");
        }

        static string Quote(string text) => "\"" + (text ?? string.Empty).Replace("\r", "").Replace("\n", " / ") + "\"";

        Entry Find(string key, Func<Entry, bool> usable)
        {
            var activity = activities.Top;
            if (activity == null)
                return null;
            var entries = Entries(activity, true).Where(usable).ToList();
            bool Same(string a) => a != null && string.Equals(a.Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase);
            var holding = entries.Where(e => e.Text != null && e.Text.IndexOf(key.Trim(), StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            return entries.FirstOrDefault(e => Same(e.Id)) ?? entries.FirstOrDefault(e => Same(e.Text)) ?? (holding.Count == 1 ? holding[0] : null);
        }

        /// <summary>`tap <text or id>`: the first visible thing with that id name or text (or the one thing holding the
        /// text).</summary>
        public void Tap(string key)
        {
            var entry = Find(key, e => e.Tap != null);
            if (entry == null)
                Console.WriteLine($"[host] nothing to tap called \"{key}\"");
            else
                entry.Tap();
        }

        /// <summary>`swipe left` or `swipe right`: the pager on the screen turns to the next or the previous page.</summary>
        public void Swipe(string direction)
        {
            var pager = activities.Top == null ? null : Pager(activities.Top.FindViewById(Android.Resource.Id.Content));
            int step = direction == "left" ? 1 : direction == "right" ? -1 : 0;
            if (pager == null || step == 0)
                Console.WriteLine(pager == null ? "[host] nothing on the screen can be swiped" : "[host] swipe left or swipe right");
            else if (pager.Adapter == null || pager.CurrentItem + step < 0 || pager.CurrentItem + step >= pager.Adapter.Count)
                Console.WriteLine("[host] no page further that way");
            else
                pager.CurrentItem += step;
        }

        static Android.Support.V4.View.ViewPager Pager(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return null;
            if (view is Android.Support.V4.View.ViewPager pager)
                return pager;
            for (int i = 0; view is ViewGroup group && i < group.ChildCount; i++)
                if (Pager(group.GetChildAt(i)) is Android.Support.V4.View.ViewPager found)
                    return found;
            return null;
        }

        /// <summary>`type <id> <text>`: the text field with that id name (or hint) gets the text, as if typed; a spinner
        /// with that id name gets the choice with that text picked.</summary>
        public void Type(string key, string text)
        {
            if (activities.Top == null)
                return;
            var entry = Find(key, e => e.Type != null)
                ?? Entries(activities.Top, true).FirstOrDefault(e => e.Type != null && string.Equals(e.Hint, key, StringComparison.OrdinalIgnoreCase));
            if (entry == null)
                Console.WriteLine($"[host] no text field or spinner called \"{key}\"");
            else
                entry.Type(text);
        }
    }
}
