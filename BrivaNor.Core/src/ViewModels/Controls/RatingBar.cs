/*
 * Maps an optional decimal rating to five star colours, filling the first N stars with the app's
 * Green resource and greying the rest. The constructor runs InitStars once. Calling it again
 * recolours the stars, and each colour change raises its own notification. StarSize is only stored
 * for binding.
 */
using System;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class RatingBar : RepeatsApp.LocalBusinessLogic.ViewModelBase
    {
        public RatingBar(decimal? rating)
        {
            InitStars(rating);
        }

        private int starSize;
        private Color star1Color;
        private Color star2Color;
        private Color star3Color;
        private Color star4Color;
        private Color star5Color;

        public int StarSize
        {
            get => starSize;
            set
            {
                starSize = value;
                OnPropertyChanged(nameof(StarSize));
            }
        }

        public Color Star1Color
        {
            get => star1Color;
            private set
            {
                star1Color = value;
                OnPropertyChanged(nameof(Star1Color));
            }
        }

        public Color Star2Color
        {
            get => star2Color;
            private set
            {
                star2Color = value;
                OnPropertyChanged(nameof(Star2Color));
            }
        }

        public Color Star3Color
        {
            get => star3Color;
            private set
            {
                star3Color = value;
                OnPropertyChanged(nameof(Star3Color));
            }
        }

        public Color Star4Color
        {
            get => star4Color;
            private set
            {
                star4Color = value;
                OnPropertyChanged(nameof(Star4Color));
            }
        }

        public Color Star5Color
        {
            get => star5Color;
            private set
            {
                star5Color = value;
                OnPropertyChanged(nameof(Star5Color));
            }
        }
        
        public void InitStars(decimal? rating)
        {
            // A null rating resets all five stars to grey instead of leaving earlier colours in
            // place.
            if(rating == null)
            {
                EmptyStars();
                return;
            }
            // Math.Round on a decimal rounds midpoints to even by default, so 2.5 becomes 2, 3.5
            // becomes 4 and 4.6 becomes 5.
            rating = Math.Round(rating.Value);
            // Read from the running application's resources on every call, so Application.Current
            // must be set and must hold Green as a Color.
            var starSelected = (Color)Application.Current.Resources["Green"];
            if(rating == 1.00m)
            {
                Star1Color = starSelected;
                Star2Color = Star3Color = Star4Color = Star5Color = Color.Gray;
            }
            else if (rating == 2.00m)
            {
                Star1Color = Star2Color = starSelected;
                Star3Color = Star4Color = Star5Color = Color.Gray;
            }
            else if (rating == 3.00m)
            {
                Star1Color = Star2Color = Star3Color = starSelected;
                Star4Color = Star5Color = Color.Gray;
            }
            else if (rating == 4.00m)
            {
                Star1Color = Star2Color = Star3Color = Star4Color = starSelected;
                Star5Color = Color.Gray;
            }
            else if (rating >= 5.00m)
            {
                // Any rounded value of 5 or more shows five filled stars; for example, 7.2 rounds
                // to 7.
                Star1Color = Star2Color = Star3Color = Star4Color = Star5Color = starSelected;
            }
            else
            {
                // Reached for rounded values below 1, such as 0.4 or a negative rating, which show
                // all grey just like a null rating.
                EmptyStars();
            }
        }

        private void EmptyStars()
        {
            Star1Color = Star2Color = Star3Color = Star4Color = Star5Color = Color.Gray;
        }
    }
}
