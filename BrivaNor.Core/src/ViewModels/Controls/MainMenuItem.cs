/*
 * Holds bindable state for one row of a menu that can contain child rows. Expanding a parent swaps
 * its arrow image and shows or hides every row in ChildrenItems. IsChild picks the row's
 * background, and SubText decides HasSubText, which in turn places the heading text. PageToGoto,
 * Uri, ChildrenItems and ItemCommand are plain auto-properties that raise no change notice, so
 * they need to be set before a view reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Xamarin.Forms;

using RepeatsApp.Models;

namespace RepeatsApp.ViewModels.Controls
{
    public class MainMenuItem : LocalBusinessLogic.ViewModelBase
    {
        private ImageSource itemImage;
        private string headerText;
        private string subText;
        private bool hasChildren;
        private bool isChild;
        private bool isExpanded;
        private ImageSource expandArrow;
        private bool hasSubText;
        /// <summary>
        /// These colour defaults are read from the application resources as each instance is built,
        /// so the RealWhite and GreyDark keys must exist before any item is created.
        /// </summary>
        private Color backgroundColour = (Color)Application.Current.Resources["RealWhite"];
        private MenuButtonCommands commandParam;
        private bool isVisible = true;
        private Color headerFontColour = (Color)Application.Current.Resources["GreyDark"];
        private bool hideLoading = true;
        private bool isBorderVisible = true;
        private LayoutOptions headerTextVPosition = LayoutOptions.Center;
        private string uid;

        public ImageSource ItemImage
        {
            get => this.itemImage;
            set
            {
                this.itemImage = value;
                this.OnPropertyChanged(nameof(this.ItemImage));
            }
        }

        public string HeaderText
        {
            get => this.headerText;
            set
            {
                this.headerText = value;
                this.OnPropertyChanged(nameof(this.HeaderText));
            }
        }

        public string SubText
        {
            get => this.subText;
            set
            {
                this.subText = value;
                this.HasSubText = !string.IsNullOrWhiteSpace(this.subText);
                this.OnPropertyChanged(nameof(this.SubText));
            }
        }

        public bool HasChildren
        {
            get => this.hasChildren;
            set
            {
                this.hasChildren = value;
                this.OnPropertyChanged(nameof(this.HasChildren));
            }
        }

        public bool IsChild
        {
            get => this.isChild;
            set
            {
                this.isChild = value;
                // Child rows get plain white and top-level rows get the NotWhite resource. Until
                // IsChild is first set, the row keeps RealWhite.
                if (this.isChild)
                {
                    this.BackgroundColour = Color.White;
                }
                else
                {
                    this.BackgroundColour = (Color)Application.Current.Resources["NotWhite"];
                }

                this.OnPropertyChanged(nameof(this.IsChild));
            }
        }

        public bool IsExpanded
        {
            get => this.isExpanded;
            set
            {
                this.isExpanded = value;
                // Expanded shows a down arrow and collapsed shows a right arrow. ExpandArrow stays
                // null until IsExpanded is first assigned, and a new image source is created on
                // every assignment.
                if (this.isExpanded)
                {
                    this.ExpandArrow = ImageSource.FromFile("Images/DownArrow_grey.svg");
                }
                else
                {
                    this.ExpandArrow = ImageSource.FromFile("Images/RightArrow_grey.svg");
                }

                // Children are toggled only when HasChildren is true and the list is set. For
                // example, collapsing a parent with three children sets IsVisible to false on all
                // three. Filling ChildrenItems later does not sync them, so the children keep
                // their own IsVisible, true by default, until the next IsExpanded assignment.
                if (this.hasChildren && this.ChildrenItems != null)
                {
                    foreach (MainMenuItem child in this.ChildrenItems)
                    {
                        child.IsVisible = value;
                    }
                }

                this.OnPropertyChanged(nameof(this.IsExpanded));
            }
        }

        public ImageSource ExpandArrow
        {
            get => this.expandArrow;
            set
            {
                this.expandArrow = value;
                this.OnPropertyChanged(nameof(this.ExpandArrow));
            }
        }

        public Color BackgroundColour
        {
            get => this.backgroundColour;
            set
            {
                this.backgroundColour = value;
                this.OnPropertyChanged(nameof(this.BackgroundColour));
            }
        }

        public bool HasSubText
        {
            get => this.hasSubText;
            set
            {
                this.hasSubText = value;
                // With a sub-text the heading moves to the bottom of its space; without one it is
                // centred.
                if (this.hasSubText)
                {
                    this.HeaderTextVPosition = LayoutOptions.End;
                }
                else
                {
                    this.HeaderTextVPosition = LayoutOptions.Center;
                }

                this.OnPropertyChanged(nameof(this.HasSubText));
            }
        }

        /// <summary>
        /// Returns the item itself, so a binding can reach the whole item as a single value.
        /// </summary>
        public MainMenuItem CommandThis => this;

        public NextPage PageToGoto { get; set; }

        public MenuButtonCommands CommandParam
        {
            get => this.commandParam;
            set
            {
                this.commandParam = value;
                this.OnPropertyChanged(nameof(this.CommandParam));
            }
        }

        public string Uid
        {
            // The prefix is always added; for example, uid "Settings" reads back as "mnuSettings".
            get => "mnu" + this.uid;
            set
            {
                this.uid = value;
                this.OnPropertyChanged(nameof(this.Uid));
            }
        }

        public Uri Uri { get; set; }

        /// <summary>
        /// Unlike the other settable state, changing this raises no notice.
        /// </summary>
        public bool HideLoading
        {
            get => this.hideLoading;
            set => this.hideLoading = value;
        }

        public bool IsVisible
        {
            get => this.isVisible;
            set
            {
                this.isVisible = value;
                this.OnPropertyChanged(nameof(this.IsVisible));
            }
        }

        public Color HeaderFontColour
        {
            get => this.headerFontColour;
            set
            {
                this.headerFontColour = value;
                this.OnPropertyChanged(nameof(this.HeaderFontColour));
            }
        }

        public bool IsBorderVisible
        {
            get => this.isBorderVisible;
            set
            {
                this.isBorderVisible = value;
                this.OnPropertyChanged(nameof(this.IsBorderVisible));
            }
        }

        public LayoutOptions HeaderTextVPosition
        {
            get => this.headerTextVPosition;
            set
            {
                this.headerTextVPosition = value;
                this.OnPropertyChanged(nameof(this.HeaderTextVPosition));
            }
        }

        /// <summary>
        /// Holds the rows shown and hidden by IsExpanded; nothing here sets their IsChild.
        /// </summary>
        public List<MainMenuItem> ChildrenItems { get; set; }

        public ICommand ItemCommand { get; set; }
    }
}
