/*
 * Builds the address book page in code and binds its labels, list and buttons to view-model
 * properties by path.
 */
namespace RepeatsApp.UI.Views.Menu
{
    using RepeatsApp.Models;
    using SuaveControls.DynamicStackLayout;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class AddressBook : DisposablePage
    {
        /// <summary>
        /// Address rows come from a template whose loader is handed the page and its enclosing
        /// layout elements.
        /// </summary>
        private void InitializeComponent()
        {
            object Resource(string key) => Application.Current.Resources[key];

            var addressBookWrapper = new ContentView();
            var mainScrollView = new ScrollView();
            var mainGrid = new Grid();

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            BackgroundColor = (Color)Resource("TORNEVANBlue");
            addressBookWrapper.BackgroundColor = Color.White;

            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var screenHeader = new RepeatsApp.UI.Controls.MainHeader();
            Grid.SetRow(screenHeader, 0);
            screenHeader.SetBinding(BindableObject.BindingContextProperty, "ScreenHeader");
            screenHeader.Margin = new Thickness(0d, 0d, 0d, 10d);
            mainGrid.Children.Add(screenHeader);

            var standardDeliveryWrapperGrid = new Grid();
            Grid.SetRow(standardDeliveryWrapperGrid, 1);
            standardDeliveryWrapperGrid.Margin = new Thickness(15d, 10d);
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            standardDeliveryWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var standardDeliveryHeaderGrid = new Grid();
            standardDeliveryHeaderGrid.Padding = new Thickness(0d);
            standardDeliveryHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            standardDeliveryHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            standardDeliveryHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var standardDeliveryHeader = new Label();
            Grid.SetColumn(standardDeliveryHeader, 0);
            standardDeliveryHeader.HorizontalTextAlignment = TextAlignment.Start;
            standardDeliveryHeader.VerticalTextAlignment = TextAlignment.Center;
            standardDeliveryHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
            standardDeliveryHeader.Margin = new Thickness(10d);
            standardDeliveryHeader.Style = (Style)Resource("HeaderBold");
            standardDeliveryHeader.Text = "Default Delivery Address";
            standardDeliveryHeaderGrid.Children.Add(standardDeliveryHeader);

            var editDefaultAddress = new RepeatsApp.UI.Controls.LinkLabel();
            Grid.SetColumn(editDefaultAddress, 1);
            editDefaultAddress.SetBinding(BindableObject.BindingContextProperty, "EditDefaultAddress");
            editDefaultAddress.Margin = new Thickness(10d, 10d, 28d, 10d);
            editDefaultAddress.VerticalOptions = LayoutOptions.Center;
            editDefaultAddress.HorizontalOptions = LayoutOptions.End;
            standardDeliveryHeaderGrid.Children.Add(editDefaultAddress);
            standardDeliveryWrapperGrid.Children.Add(standardDeliveryHeaderGrid);

            var defaultAddressLine1 = new Label();
            Grid.SetRow(defaultAddressLine1, 1);
            defaultAddressLine1.Style = (Style)Resource("SummaryContent");
            defaultAddressLine1.SetBinding(Label.TextProperty, "DefaultAddress.AddressLine1");
            defaultAddressLine1.Margin = new Thickness(15d, 5d);
            standardDeliveryWrapperGrid.Children.Add(defaultAddressLine1);

            var defaultAddressLine2 = new Label();
            Grid.SetRow(defaultAddressLine2, 2);
            defaultAddressLine2.Style = (Style)Resource("SummaryContent");
            defaultAddressLine2.SetBinding(Label.TextProperty, "DefaultAddress.AddressLine2");
            defaultAddressLine2.SetBinding(VisualElement.IsVisibleProperty, "ShowDefaultAddressLine2");
            defaultAddressLine2.Margin = new Thickness(15d, 5d);
            standardDeliveryWrapperGrid.Children.Add(defaultAddressLine2);

            var defaultTown = new Label();
            Grid.SetRow(defaultTown, 3);
            defaultTown.Style = (Style)Resource("SummaryContent");
            defaultTown.SetBinding(Label.TextProperty, "DefaultAddress.Town");
            defaultTown.SetBinding(VisualElement.IsVisibleProperty, "ShowDefaultTown");
            defaultTown.Margin = new Thickness(15d, 5d);
            standardDeliveryWrapperGrid.Children.Add(defaultTown);

            var defaultPostCode = new Label();
            Grid.SetRow(defaultPostCode, 4);
            defaultPostCode.Style = (Style)Resource("SummaryContent");
            defaultPostCode.SetBinding(Label.TextProperty, "DefaultAddress.Postcode");
            defaultPostCode.Margin = new Thickness(15d, 5d);
            standardDeliveryWrapperGrid.Children.Add(defaultPostCode);

            var boxView1 = new BoxView();
            Grid.SetRow(boxView1, 5);
            boxView1.HeightRequest = 1d;
            boxView1.BackgroundColor = (Color)Resource("GreyLight");
            boxView1.SetBinding(VisualElement.IsVisibleProperty, "ShowOtherAddresses");
            boxView1.Margin = new Thickness(10d, 15d, 10d, 0d);
            standardDeliveryWrapperGrid.Children.Add(boxView1);
            mainGrid.Children.Add(standardDeliveryWrapperGrid);

            var otherAddresses = new Label();
            Grid.SetRow(otherAddresses, 2);
            otherAddresses.HorizontalTextAlignment = TextAlignment.Start;
            otherAddresses.VerticalTextAlignment = TextAlignment.Center;
            otherAddresses.HorizontalOptions = LayoutOptions.FillAndExpand;
            otherAddresses.Margin = new Thickness(25d, 10d);
            otherAddresses.Style = (Style)Resource("HeaderBold");
            otherAddresses.Text = "Other Stored Addresses";
            otherAddresses.SetBinding(VisualElement.IsVisibleProperty, "ShowOtherAddresses");
            mainGrid.Children.Add(otherAddresses);

            var addressList = new DynamicStackLayout();
            Grid.SetRow(addressList, 3);
            addressList.SetBinding(DynamicStackLayout.ItemsSourceProperty, "AddressList");
            var addressTemplate = new DataTemplate();
            var addressTemplateLoader = new AddressTemplateLoader();
            addressTemplateLoader.parentValues = new object[] { addressTemplate, addressList, mainGrid, mainScrollView, addressBookWrapper, this };
            addressTemplateLoader.root = this;
            ((IDataTemplate)addressTemplate).LoadTemplate = addressTemplateLoader.LoadDataTemplate;
            addressList.SetValue(DynamicStackLayout.ItemTemplateProperty, addressTemplate);
            mainGrid.Children.Add(addressList);

            var deliveryLabelWrapper = new Grid();
            Grid.SetRow(deliveryLabelWrapper, 4);
            deliveryLabelWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            deliveryLabelWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            deliveryLabelWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var deliveryDivider = new BoxView();
            Grid.SetRow(deliveryDivider, 0);
            deliveryDivider.HeightRequest = 1d;
            deliveryDivider.BackgroundColor = (Color)Resource("GreyLight");
            deliveryDivider.Margin = new Thickness(25d, 0d);
            deliveryLabelWrapper.Children.Add(deliveryDivider);

            var deliveryLabelWrapperGrid = new Grid();
            Grid.SetRow(deliveryLabelWrapperGrid, 1);
            deliveryLabelWrapperGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            deliveryLabelWrapperGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var deliveryPreferenceHeader = new Label();
            deliveryPreferenceHeader.VerticalTextAlignment = TextAlignment.Center;
            deliveryPreferenceHeader.HorizontalOptions = LayoutOptions.FillAndExpand;
            deliveryPreferenceHeader.Margin = new Thickness(25d, 15d, 25d, 15d);
            deliveryPreferenceHeader.Style = (Style)Resource("HeaderBold");
            deliveryPreferenceHeader.Text = "Delivery Preference";
            deliveryLabelWrapperGrid.Children.Add(deliveryPreferenceHeader);

            var editDeliveryPreference = new RepeatsApp.UI.Controls.LinkLabel();
            Grid.SetColumn(editDeliveryPreference, 1);
            editDeliveryPreference.SetBinding(BindableObject.BindingContextProperty, "EditDeliveryPreference");
            editDeliveryPreference.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
            editDeliveryPreference.Margin = new Thickness(25d, 10d, 43d, 10d);
            editDeliveryPreference.VerticalOptions = LayoutOptions.Center;
            editDeliveryPreference.HorizontalOptions = LayoutOptions.End;
            deliveryLabelWrapperGrid.Children.Add(editDeliveryPreference);
            deliveryLabelWrapper.Children.Add(deliveryLabelWrapperGrid);

            var summaryWrapper = new Grid();
            Grid.SetRow(summaryWrapper, 2);
            summaryWrapper.Margin = new Thickness(25d, 0d, 30d, 10d);
            summaryWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            summaryWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var consentGrid = new Grid();
            consentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            consentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            consentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            consentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var deliveryLetterboxHeader = new Label();
            Grid.SetColumn(deliveryLetterboxHeader, 0);
            Grid.SetRow(deliveryLetterboxHeader, 0);
            deliveryLetterboxHeader.Margin = new Thickness(0d);
            deliveryLetterboxHeader.Style = (Style)Resource("SummaryContentBold");
            deliveryLetterboxHeader.Text = "Letter box consent";
            consentGrid.Children.Add(deliveryLetterboxHeader);

            var deliveryLetterboxValue = new Label();
            Grid.SetColumn(deliveryLetterboxValue, 1);
            Grid.SetRow(deliveryLetterboxValue, 0);
            deliveryLetterboxValue.Margin = new Thickness(10d, 0d, 0d, 0d);
            deliveryLetterboxValue.Style = (Style)Resource("SummaryContent");
            deliveryLetterboxValue.SetBinding(Label.TextProperty, "DeliveryLetterboxConsent");
            consentGrid.Children.Add(deliveryLetterboxValue);

            var deliverySafeplaceHeader = new Label();
            Grid.SetColumn(deliverySafeplaceHeader, 0);
            Grid.SetRow(deliverySafeplaceHeader, 1);
            deliverySafeplaceHeader.Margin = new Thickness(0d, 5d, 0d, 0d);
            deliverySafeplaceHeader.Style = (Style)Resource("SummaryContentBold");
            deliverySafeplaceHeader.Text = "Safeplace";
            consentGrid.Children.Add(deliverySafeplaceHeader);

            var safeplaceValue = new Label();
            Grid.SetColumn(safeplaceValue, 1);
            Grid.SetRow(safeplaceValue, 1);
            safeplaceValue.Margin = new Thickness(10d, 5d, 0d, 0d);
            safeplaceValue.Style = (Style)Resource("SummaryContent");
            safeplaceValue.SetBinding(Label.TextProperty, "DeliverySafeplaceConsent");
            consentGrid.Children.Add(safeplaceValue);
            summaryWrapper.Children.Add(consentGrid);

            var safeplaceDetailsGrid = new Grid();
            Grid.SetRow(safeplaceDetailsGrid, 1);
            safeplaceDetailsGrid.Margin = new Thickness(0d, 5d, 0d, 0d);
            safeplaceDetailsGrid.SetBinding(VisualElement.IsVisibleProperty, "ShowSafeplace");

            var showSafeplace = new Label();
            showSafeplace.Margin = new Thickness(0d);
            showSafeplace.Style = (Style)Resource("SummaryContent");
            showSafeplace.LineBreakMode = LineBreakMode.WordWrap;

            var safeplaceDetailsWrapper = new FormattedString();
            var safeplaceCaption = new Span();
            safeplaceCaption.Text = "Safeplace Location: ";
            safeplaceCaption.Style = (Style)Resource("ContentBold");
            safeplaceDetailsWrapper.Spans.Add(safeplaceCaption);
            var safeplaceDetails = new Span();
            safeplaceDetails.SetBinding(Span.TextProperty, "DeliverySafeplace");
            safeplaceDetailsWrapper.Spans.Add(safeplaceDetails);
            showSafeplace.FormattedText = safeplaceDetailsWrapper;
            safeplaceDetailsGrid.Children.Add(showSafeplace);
            summaryWrapper.Children.Add(safeplaceDetailsGrid);
            deliveryLabelWrapper.Children.Add(summaryWrapper);
            mainGrid.Children.Add(deliveryLabelWrapper);

            var boxView2 = new BoxView();
            Grid.SetRow(boxView2, 6);
            boxView2.HeightRequest = 1d;
            boxView2.BackgroundColor = (Color)Resource("GreyLight");
            mainGrid.Children.Add(boxView2);

            var confirmNewAddressButton = new RepeatsApp.UI.Controls.Button();
            Grid.SetRow(confirmNewAddressButton, 7);
            confirmNewAddressButton.SetBinding(BindableObject.BindingContextProperty, "AddAddress");
            confirmNewAddressButton.Margin = new Thickness(10d);
            mainGrid.Children.Add(confirmNewAddressButton);

            mainScrollView.Content = mainGrid;
            addressBookWrapper.Content = mainScrollView;
            Content = addressBookWrapper;
        }
    }
}
