using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RepeatsApp.LocalBusinessLogic
{
    /// <summary>
    /// Base of every bindable model: raises PropertyChanged for the named property.
    /// </summary>
    public abstract class PropertyChangeHandler : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
