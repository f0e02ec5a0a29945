// Seven files (ViewModelBase, SharedFunctions, ConfirmOrder, RepeatsList, SearchMedication,
// SelectAddress, Reminders) name the service client and its event args without a using.
global using RepeatsAppService;
