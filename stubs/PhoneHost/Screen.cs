// Stands in for the renderers' drawing and the user's finger: prints the page on top as numbered
// text (labels, entries, buttons, switches, pickers, tappable views, list rows) and acts on a number.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Xamarin.Forms;

namespace PhoneHost
{
    public partial class Phone
    {
        class Line
        {
            public string Kind, Text;
            public Element Element;
            public Action Tap;
        }

        List<Line> lines = new List<Line>();
        /// <summary>The numbered items of the last screen printed, by number (1-based).</summary>
        readonly List<Line> items = new List<Line>();
        readonly ConditionalWeakTable<BindableObject, Dictionary<object, Element>> itemViews =
            new ConditionalWeakTable<BindableObject, Dictionary<object, Element>>();

        // The top page as text; runs on the main thread at the end of every command.
        string Screen()
        {
            lines = new List<Line>();
            items.Clear();
            var page = TopPage();
            var text = new StringBuilder($"=== {Name(page)} ===\n");
            if (page != null) Walk(page, null);
            if (dateDialog != null) Add("date", $"(date dialog) {dateDialog.Date:yyyy-MM-dd}", dateDialog);
            foreach (var line in lines)
            {
                if (line.Kind == null) text.AppendLine(line.Text);
                else
                {
                    items.Add(line);
                    bool off = Disabled(line.Element);
                    text.AppendLine($"[{items.Count}] {line.Kind}: {line.Text}{(off ? " (disabled)" : "")}".TrimEnd());
                }
            }
            if (busy) text.AppendLine("(busy)");
            lock (dialogs) foreach (var dialog in dialogs) text.AppendLine(DialogLine(dialog));
            return text.ToString().TrimEnd();
        }

        Line Add(string kind, string text, Element element, Action tap = null)
        {
            var line = new Line { Kind = kind, Text = text, Element = element, Tap = tap };
            lines.Add(line);
            return line;
        }

        // owner: the tappable row or view whose text the labels inside it make up.
        void Walk(Element element, Line owner)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            switch (element)
            {
                case Label label:
                    var spans = label.FormattedText?.Spans;
                    string text = spans != null ? string.Concat(spans.Select(s => s.Text)) : label.Text;
                    var taps = Taps(label);
                    bool allLinks = spans != null && spans.All(s => string.IsNullOrEmpty(s.Text) || s.GestureRecognizers.Count > 0);
                    if (taps.Any()) Add("tap", text, label, () => taps.First().SendTapped(label));
                    else if (owner != null) owner.Text = (owner.Text + " " + text).Trim();
                    else if (!string.IsNullOrWhiteSpace(text) && !allLinks) Add(null, text, label);
                    foreach (var span in spans ?? Enumerable.Empty<Span>())
                        foreach (var tap in span.GestureRecognizers.OfType<TapGestureRecognizer>().Take(1))
                            Add("link", span.Text, label, () => tap.SendTapped(label));
                    return;
                case Button button:
                    var buttonLine = Add("button", button.Text, button, ((IButtonController)button).SendClicked);
                    if (string.IsNullOrEmpty(button.Text)) Borrow(buttonLine, button);
                    return;
                case ImageButton imageButton:
                    Add("button", ImageName(imageButton), imageButton, ((IButtonController)imageButton).SendClicked);
                    return;
                case Entry entry when Over(entry) != null:
                    return; // covered by the picker drawn over it
                case InputView input: // Entry, Editor
                    string shown = input is Entry e && e.IsPassword && !string.IsNullOrEmpty(e.Text) ? new string('*', e.Text.Length) : input.Text;
                    Add(input is Editor ? "editor" : "entry", $"({input.Placeholder}) {shown}", input);
                    return;
                case Picker picker:
                    var choices = string.Join(" | ", picker.Items.Take(12)) + (picker.Items.Count > 12 ? " | ..." : "");
                    Add("picker", $"{Caption(picker, picker.Title)}{Covered(picker) ?? picker.Items.ElementAtOrDefault(picker.SelectedIndex)}  ({choices})", picker);
                    return;
                case DatePicker date:
                    Add("date", $"{Caption(date, null)}{Covered(date) ?? date.Date.ToString("yyyy-MM-dd")}", date);
                    return;
                case Switch toggle:
                    Add("switch", RowLabel(toggle) + (toggle.IsToggled ? "on" : "off"), toggle, () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case CheckBox check:
                    Add("checkbox", RowLabel(check) + (check.IsChecked ? "on" : "off"), check, () => check.IsChecked = !check.IsChecked);
                    return;
                case ListView list:
                    int index = 0;
                    foreach (var (item, view) in ItemViews(list, list.ItemsSource, list.ItemTemplate))
                    {
                        var cell = (Cell)view;
                        int row = index++;
                        var rowLine = list.SelectionMode == ListViewSelectionMode.None ? null
                            : Add("row", (cell as TextCell)?.Text, cell, () => list.NotifyRowTapped(row, cell));
                        if (cell is ViewCell viewCell && viewCell.View != null) Walk(viewCell.View, rowLine ?? owner);
                    }
                    return;
                case ItemsView items:
                    var selectable = items as SelectableItemsView;
                    foreach (var (item, view) in ItemViews(items, items.ItemsSource, items.ItemTemplate))
                    {
                        var rowLine = selectable == null || selectable.SelectionMode == SelectionMode.None ? null
                            : Add("row", "", view, () => selectable.SelectedItem = item);
                        Walk(view, rowLine ?? owner);
                    }
                    return;
            }
            if (element is View tappable && Taps(tappable).Any())
            {
                owner = Add("tap", "", tappable, () => Taps(tappable).First().SendTapped(tappable));
                foreach (var child in ((IElementController)element).LogicalChildren) Walk(child, owner);
                if (owner.Text == "") owner.Text = ImageName(tappable);
                return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren) Walk(child, owner);
        }

        static IEnumerable<TapGestureRecognizer> Taps(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>();

        // A control is disabled when it or a container of it is.
        static bool Disabled(Element e) => e != null && (e is VisualElement v && !v.IsEnabled || Disabled(e.Parent));

        // A button drawn over labels or an image in its grid cells (a custom button, a tappable row) is
        // named by them; the labels are not printed again.
        void Borrow(Line line, Button button)
        {
            var under = (button.Parent as Grid)?.Children.Where(v => v != button && Within(v, button)).ToList();
            if (under == null) return;
            bool Inside(Element e) { for (; e != null; e = e.Parent) if (under.Contains(e)) return true; return false; }
            var labels = lines.Where(l => l.Kind == null && l.Element is Label && Inside(l.Element)).ToList();
            line.Text = labels.Count > 0 ? string.Join(" ", labels.Select(l => l.Text))
                : under.Select(ImageName).FirstOrDefault(n => n != "") ?? string.Join(" ", under.SelectMany(Labels).Select(l => l.Text));
            lines.RemoveAll(labels.Contains);
        }

        // In a list row the labels went into the row's line, so a button over them is named from the views.
        static IEnumerable<Label> Labels(Element e) => e is VisualElement v && !v.IsVisible ? Enumerable.Empty<Label>()
            : e is Label label ? new[] { label } : ((IElementController)e).LogicalChildren.SelectMany(Labels);

        static bool Within(View a, View b) => Grid.GetRow(a) >= Grid.GetRow(b) && Grid.GetColumn(a) >= Grid.GetColumn(b)
            && Grid.GetRow(a) + Grid.GetRowSpan(a) <= Grid.GetRow(b) + Grid.GetRowSpan(b)
            && Grid.GetColumn(a) + Grid.GetColumnSpan(a) <= Grid.GetColumn(b) + Grid.GetColumnSpan(b);

        static bool SameCell(View a, View b) => Within(a, b) && Within(b, a);

        // A picker drawn transparent over an entry in the same grid cell: the entry's placeholder names
        // the picker and the entry's text is what shows.
        static View Over(View view) => (view.Parent as Grid)?.Children.FirstOrDefault(other => other != view
            && (other is Picker || other is DatePicker || other is Entry) && (other is Entry) != (view is Entry) && SameCell(other, view));

        // A switch is named by the labels printed before it in the same grid row.
        string RowLabel(View view)
        {
            var labels = lines.Where(l => l.Kind == null && l.Element.Parent == view.Parent && view.Parent is Grid
                && Grid.GetRow((View)l.Element) == Grid.GetRow(view)).ToList();
            lines.RemoveAll(labels.Contains);
            return labels.Count == 0 ? "" : $"({string.Join(" ", labels.Select(l => l.Text))}) ";
        }

        static string Caption(View picker, string title)
        {
            string caption = !string.IsNullOrEmpty(title) ? title : (Over(picker) as Entry)?.Placeholder;
            return string.IsNullOrEmpty(caption) ? "" : $"({caption}) ";
        }

        static string Covered(View picker) => (Over(picker) as Entry)?.Text;

        static string ImageName(Element element)
        {
            var source = element.GetType().GetProperty("Source")?.GetValue(element) as ImageSource;
            if (source is FileImageSource file) return "image " + Path.GetFileNameWithoutExtension(file.File);
            if (source is UriImageSource uri) return "image " + uri.Uri;
            return ((IElementController)element).LogicalChildren.Select(ImageName).FirstOrDefault(n => n != "") ?? "";
        }

        // Items built from a template, as a list renderer builds them; kept per item so a row stays the same object.
        IEnumerable<(object, Element)> ItemViews(BindableObject list, IEnumerable source, DataTemplate template)
        {
            var old = itemViews.GetValue(list, _ => new Dictionary<object, Element>());
            var now = new Dictionary<object, Element>();
            var result = new List<(object, Element)>();
            foreach (var item in source?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                if (item == null || template == null) continue;
                if (!old.TryGetValue(item, out var view))
                {
                    var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template;
                    view = (Element)chosen.CreateContent();
                    view.BindingContext = item;
                    if (list is ItemsView owner) owner.AddLogicalChild(view);
                    else view.Parent = (Element)list;
                }
                now[item] = view;
                result.Add((item, view));
            }
            if (list is ItemsView itemsView) foreach (var gone in old.Values.Except(now.Values)) itemsView.RemoveLogicalChild(gone);
            itemViews.AddOrUpdate(list, now);
            return result;
        }

        // ---- acting on a numbered item ----

        void Act(string verb, string number, string value)
        {
            if (!int.TryParse(number, out int n) || n < 1 || n > items.Count) { Print($"No item {number} on this screen."); return; }
            var line = items[n - 1];
            if (Disabled(line.Element)) { Print($"[{n}] is disabled."); return; }
            switch (verb, line.Element)
            {
                case ("tap", _) when line.Tap != null: line.Tap(); break;
                case ("toggle", _) when line.Kind == "switch" || line.Kind == "checkbox": line.Tap(); break;
                case ("type", InputView input): Edit(input, () => input.Text = value); break;
                case ("enter", Entry entry): entry.SendCompleted(); break;
                case ("pick", Picker picker):
                    int index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase))
                        ?? picker.Items.FirstOrDefault(i => i.StartsWith(value, StringComparison.OrdinalIgnoreCase)));
                    if (index < 0) Print($"No choice \"{value}\" in [{n}].");
                    else Edit(picker, () => picker.SelectedIndex = index);
                    break;
                case ("date", DatePicker date):
                    if (DateTime.TryParse(value, out var day)) { Edit(date, () => date.Date = day); dateDialog = null; }
                    else Print("Write the date as yyyy-mm-dd.");
                    break;
                default: Print($"Can't {verb} [{n}] ({line.Kind})."); break;
            }
        }

        // The date picker's renderer opens its date dialog when the app focuses it, even a picker drawn hidden;
        // the dialog is an item on the screen until a date is set on it (date N) or back closes it.
        DatePicker dateDialog;

        void HookDates(Element element)
        {
            if (element is DatePicker date && !hooked.TryGetValue(date, out _))
            {
                hooked.Add(date, null);
                date.FocusChangeRequested += (s, e) => { if (e.Focus) { dateDialog = date; e.Result = true; } };
            }
            foreach (var child in ((IElementController)element).LogicalChildren) HookDates(child);
        }

        // The user focuses the field, changes it and moves on, so Focused and Unfocused fire around the change.
        static void Edit(VisualElement field, Action change)
        {
            field.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            change();
            field.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }
    }
}
