/*
 * Wraps an Address for a plain list, keeping the full record alongside an id string copied from
 * its first line and a display string that notifies bindings whenever it is set.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.Models.Data;

namespace RepeatsApp.ViewModels.ListItems
{
    public class AddressListItem : PropertyChangeHandler
    {
        private string addressString;

        public Address FullAddressItem { get; set; } = new Address();

        public AddressListItem(Address addressItem)
        {
            FullAddressItem = addressItem;
            AddressId = FullAddressItem.Line1;
            AddressString = AddressString + (string.IsNullOrWhiteSpace(FullAddressItem.Line2) ? string.Empty : FullAddressItem.Line2 + " ");
        }

        public string AddressId { get; set; }

        public string AddressString
        {
            get
            {
                return addressString;
            }

            set
            {
                addressString = value;
                OnPropertyChanged(nameof(AddressString));
            }
        }
    }
}
