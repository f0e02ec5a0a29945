/*
 * Holds date picker state whose dateLoaded flag decides whether a Date change is copied into Text
 * and passed on through ReturnCommandAction.
 */
using System;

using RepeatsApp.Models.Controls;

namespace RepeatsApp.ViewModels.Controls
{
    public class DatePicker : CustomControlBase
    {
        private DateTime date;
        private bool dateLoaded;
        /// <summary>
        /// The bounds default to 120 years before construction and to the moment of construction,
        /// computed per instance.
        /// </summary>
        private DateTime minDate = DateTime.Now.AddYears(-120);
        private DateTime maxDate = DateTime.Now;

        public DatePicker(string label = "", DateTime? defaultDate = null) : base("pkr")
        {
            this.Label = label;
            // With a default date, the first Date assignment only raises the Date notice and skips
            // Text and ReturnCommandAction. Without one, every assignment is passed on.
            if (defaultDate is DateTime def)
            {
                this.date = def;
            }
            else
            {
                this.dateLoaded = true;
            }
        }

        public DateTime Date
        {
            get => this.date;
            set
            {
                this.date = value;
                OnPropertyChanged(nameof(this.Date));

                if (this.dateLoaded)
                {
                    // The format gives day, month and four-digit year, with "/" replaced by the
                    // current culture's date separator.
                    this.Text = this.date.ToString("dd/MM/yyyy");
                    this.ReturnCommandAction();
                }

                this.dateLoaded = true;
            }
        }
        public DateTime MinDate
        {
            get => this.minDate;
            set
            {
                // Moving a bound so that the current date falls outside it clears dateLoaded, so
                // the next Date assignment is not passed on. For example, this happens when
                // MinDate is raised above the stored date.
                this.dateLoaded = this.dateLoaded && this.date >= value;
                this.minDate = value;
                OnPropertyChanged(nameof(this.MinDate));
            }
        }
        public DateTime MaxDate
        {
            get => this.maxDate;
            set
            {
                this.dateLoaded = this.dateLoaded && this.date <= value;
                this.maxDate = value;
                OnPropertyChanged(nameof(this.MaxDate));
            }
        }
    }
}
