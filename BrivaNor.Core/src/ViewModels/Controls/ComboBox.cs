/*
 * Holds combo box state: each selection is mirrored into the control's Text and then
 * ReturnCommandAction is called.
 */
using System.Collections.Generic;

using RepeatsApp.Models.Controls;

namespace RepeatsApp.ViewModels.Controls
{
    public class ComboBox : CustomControlBase
    {
        private string selectedItem;
        private List<string> items;

        public ComboBox(string label = "") : base("cbo")
        {
            this.Label = label;
        }

        public string SelectedItem
        {
            get => this.selectedItem;
            set
            {
                // Null becomes an empty string, so SelectedItem and Text are never null after a
                // set.
                this.selectedItem = value ?? string.Empty;
                this.OnPropertyChanged(nameof(this.SelectedItem));
                this.Text = this.selectedItem;
                this.ReturnCommandAction();
            }
        }

        public List<string> Items
        {
            get => this.items;
            set
            {
                // Only replacing the whole list raises a notice; adding to or removing from the
                // same List<string> does not.
                this.items = value;
                this.OnPropertyChanged(nameof(this.Items));
            }
        }
    }
}
