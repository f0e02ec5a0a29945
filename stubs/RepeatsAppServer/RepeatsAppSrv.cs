// Stands in for the pharmacy's backend service (RepeatsAppSrv.svc): the work of each operation the
// app calls, on the in-memory Store. Session errors use the app's codes (RepeatsApp.Models.ErrorCodes).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting.Server;
using RepeatsApp.Models;
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;

namespace RepeatsAppServer
{
    public class RepeatsAppSrv : IRepeatsAppSrvServer
    {
        private readonly Store db;
        private readonly string url;

        public RepeatsAppSrv(Store store, IServer server)
        {
            db = store;
            url = ServerHost.AddressOf(server);
        }

        // ---------------------------------------------------------------- plumbing

        /// <summary>
        /// Runs one operation under the store's lock after the session check (a signed-in patient
        /// when <paramref name="patient"/>), and replies with a copy of the result.
        /// </summary>
        private R Run<R>(SecurityCredentials s, bool patient, Func<Session, R> body) where R : BaseResult, new()
        {
            lock (db)
            {
                var session = db.CheckSession(s, patient, out var code, out var reason);
                var result = session == null
                    ? new R { Success = false, MessageCode = code, Message = "Session check failed Reason : " + reason }
                    : body(session);
                return Store.Clone(result);
            }
        }

        private R Patient<R>(SecurityCredentials s, Func<Account, R> body) where R : BaseResult, new() =>
            Run(s, true, session => body(session.Account));

        private static R Ok<R>(R result, string message = null) where R : BaseResult
        {
            result.Success = true;
            result.Message = message;
            return result;
        }

        private static R Fail<R>(string message) where R : BaseResult, new() => new R { Success = false, Message = message };

        private static BaseResult Ok(string message = null) => Ok(new BaseResult(), message);

        private static string EncryptCards(Session session) =>
            Cryptography.AESEncrypt(session.Key, GenericFunctions.Serialize(session.Account.Cards.ToList()));

        // ---------------------------------------------------------------- sessions and logins

        public DateTime Ping() => DateTime.Now;

        public TempSessionResult CreateTempSession(LoginCredentials credentials)
        {
            lock (db)
            {
                var session = db.NewSession(null, credentials);
                return Ok(new TempSessionResult { SecurityDetails = new SecurityCredentials { Encrypt = session.Key, Session = session.Id } });
            }
        }

        public BaseResult CheckSession(SecurityCredentials sessionDetails) => Run(sessionDetails, false, _ => Ok());

        public VersionResults CheckVersion(SecurityCredentials sessionDetails, string versionNumber) =>
            Run(sessionDetails, false, _ => Ok(new VersionResults
            {
                MinVersion = new ObservableCollection<RepeatsAppService.Models.Data.Version>(db.Seed.MinVersion),
                LatestVersion = new ObservableCollection<RepeatsAppService.Models.Data.Version>(db.Seed.LatestVersion)
            }));

        public SaltResult GetSaltValue(LoginCredentials credentials)
        {
            lock (db)
            {
                var found = Find(credentials, out var multiple);
                // An unknown email gets no salt; the login that follows then fails.
                return Ok(new SaltResult { FoundAccount = found != null, HasMultipleAccounts = multiple, SaltValue = found?.Salt });
            }
        }

        /// <summary>The account for an email, narrowed by the date of birth when several share it.</summary>
        private Account Find(LoginCredentials credentials, out bool multiple)
        {
            var accounts = db.ByEmail(credentials?.Email).ToList();
            multiple = accounts.Count > 1;
            if (multiple && credentials.DateOfBirth.HasValue)
                accounts = accounts.Where(a => a.Details.DateOfBirth.Date == credentials.DateOfBirth.Value.Date).ToList();
            return accounts.Count == 1 ? accounts[0] : null;
        }

        public UserDetailsResult Login(LoginCredentials credentials)
        {
            lock (db)
            {
                Account account = null;
                if (credentials is LoginPin pin)
                    account = db.ByEmail(pin.Email).FirstOrDefault(a => a.PinHash != null && a.PinHash == pin.PinData);
                else if (credentials is LoginPassword || credentials is AutoLogin)
                {
                    var hash = credentials is LoginPassword password ? password.PasswordData : ((AutoLogin)credentials).PasswordData;
                    var candidates = db.ByEmail(credentials.Email)
                        .Where(a => !credentials.DateOfBirth.HasValue || a.Details.DateOfBirth.Date == credentials.DateOfBirth.Value.Date);
                    account = candidates.FirstOrDefault(a => a.PasswordHash == hash);
                }

                if (account == null)
                    return Fail<UserDetailsResult>(credentials is LoginPin ? "Incorrect PIN." : "Incorrect email address or password.");

                var session = db.NewSession(account, credentials);
                var device = credentials.DeviceDetails;
                if (device != null)
                {
                    var devices = account.Details.DeviceDetails;
                    var known = devices.FirstOrDefault(d => d.DeviceId == device.DeviceId);
                    if (known != null) devices.Remove(known);
                    device.LastActiveDate = DateTime.Now;
                    device.AccountRemembered = device.AccountRemembered || (known?.AccountRemembered ?? false);
                    device.RecievePush = device.RecievePush || (known?.RecievePush ?? false);
                    device.PushKey ??= known?.PushKey;
                    devices.Add(device);
                    if (device.AccountRemembered && !db.DeviceLinks.Any(l => l.PatientId == account.Details.PatientId && l.DeviceId == device.DeviceId))
                        db.DeviceLinks.Add(new PatientDeviceLink { PatientId = account.Details.PatientId, DeviceId = device.DeviceId });
                }

                db.RefreshExemptions(account);
                return Store.Clone(Ok(new UserDetailsResult
                {
                    Alerts = new ObservableCollection<Alert>(db.Seed.Alerts ?? new List<Alert>()),
                    SecurityDetails = new SecurityCredentials { Encrypt = session.Key, Session = session.Id },
                    MyDetails = account.Details,
                    MyRepeatItems = new ObservableCollection<RepeatItem>(account.Repeats),
                    MyExemptions = new ObservableCollection<Exemption>(account.Exemptions),
                    MyOrders = new ObservableCollection<Order>(account.Orders),
                    MyReminders = new ObservableCollection<Reminder>(account.Reminders),
                    MyNotifications = new ObservableCollection<Notification>(account.Notifications),
                    MyCards = EncryptCards(session),
                    ExemptionTypes = new ObservableCollection<ExemptionType>(db.Seed.ExemptionTypes),
                    HrtItems = new ObservableCollection<HrtItem>(db.Seed.HrtItems),
                    CrossSellEnabled = db.Seed.CrossSellEnabled,
                    XSellCarousels = new ObservableCollection<string>(db.Seed.XSellCarousels),
                    LastUpdated = DateTime.Now
                }));
            }
        }

        public BaseResult EditLoginDetails(SecurityCredentials sessionDetails, LoginCredentials credentials) =>
            Patient(sessionDetails, account =>
            {
                if (credentials is LoginPin pin)
                {
                    if (string.IsNullOrWhiteSpace(pin.PinData)) return Fail<BaseResult>("A PIN is required.");
                    account.PinHash = pin.PinData;
                    account.Details.HasPin = true;
                    return Ok("Your PIN has been saved.");
                }

                // The new password arrives in plain text; it is stored salted and hashed.
                var plain = credentials is LoginPassword password ? password.PasswordData : (credentials as AutoLogin)?.PasswordData;
                if (string.IsNullOrWhiteSpace(plain)) return Fail<BaseResult>("A password is required.");
                SetPassword(account, plain);
                return Ok("Your password has been changed.");
            });

        private static void SetPassword(Account account, string plain)
        {
            account.Salt = System.Security.Cryptography.RandomNumberGenerator.GetBytes(16);
            account.PasswordHash = Cryptography.HashPassword(plain, account.Salt);
        }

        public BaseResult ForgotPassword(SecurityCredentials sessionDetails, string email, DateTime dateOfBirth) =>
            Run(sessionDetails, false, _ =>
            {
                var account = db.ByEmail(email).FirstOrDefault(a => a.Details.DateOfBirth.Date == dateOfBirth.Date);
                if (account == null) return Fail<BaseResult>("The email address and date of birth do not match our records.");
                account.PasswordResetRequested = DateTime.Now;
                return Ok("A password reset email has been sent to " + account.Details.Email);
            });

        // ---------------------------------------------------------------- registration

        public BaseResult IsEmailInUse(SecurityCredentials sessionDetails, string emailAddress) =>
            Run(sessionDetails, false, _ => db.ByEmail(emailAddress).Any()
                ? Ok("Email already in use")
                : new BaseResult { Success = false, Message = "Email not in use" });

        public HowDidYouHearResult GetHowHearOptions(SecurityCredentials sessionDetails, byte? patientTypeId) =>
            Run(sessionDetails, false, _ => Ok(new HowDidYouHearResult { HowDidYouHearOptions = new ObservableCollection<HowDidYouHearParent>(db.Seed.HowDidYouHear) }));

        public BaseResult CreateAccount(SecurityCredentials sessionDetails, PatientDetails patientDetails) =>
            Run(sessionDetails, false, _ =>
            {
                if (string.IsNullOrWhiteSpace(patientDetails?.Email) || string.IsNullOrWhiteSpace(patientDetails.Password))
                    return Fail<BaseResult>("An email address and password are required.");
                if (db.ByEmail(patientDetails.Email).Any(a => a.Details.DateOfBirth.Date == patientDetails.DateOfBirth.Date))
                    return Fail<BaseResult>("An account already exists for this email address and date of birth.");

                var details = Store.Clone(patientDetails);
                var account = new Account { Details = details }; // no re-order frequency until the patient picks one
                SetPassword(account, details.Password);
                details.Password = null;
                details.Email = details.Email.Trim().ToLowerInvariant();
                details.PatientId = db.NextId();
                details.HasPin = false;
                details.ShowReviewPopup = true;
                details.PreferredContactType ??= "email"; // registration asks for none; contact preferences read it
                details.MySurgery = details.MySurgery == null ? null : db.FindSurgery(details.MySurgery.SurgeryId) ?? details.MySurgery;
                details.AddressList ??= new ObservableCollection<Address>();
                foreach (var address in details.AddressList.Where(a => a.AddressId == Guid.Empty)) address.AddressId = Guid.NewGuid();
                if (details.AddressList.Count > 0 && !details.AddressList.Any(a => a.IsDefault)) details.AddressList[0].IsDefault = true;
                details.DeviceDetails ??= new ObservableCollection<DeviceInfo>();
                details.MarketingInfo ??= new Marketing();
                details.MarketingInfo.DeliveryPreferences ??= new DeliveryPreferences();
                db.Accounts.Add(account);
                db.Notify(account, "Welcome", "Thank you for registering. You can now order your repeat prescriptions.", "repeats-list");
                return Ok("Account created");
            });

        public BaseResult RegisterProspectPatient(SecurityCredentials sessionDetails, PatientDetails patientDetails) =>
            Run(sessionDetails, false, _ =>
            {
                var prospect = Store.Clone(patientDetails);
                prospect.Password = null;
                db.Prospects.Add(prospect);
                return Ok("We will let you know when the service is available at your surgery.");
            });

        // ---------------------------------------------------------------- details and preferences

        public BaseResult ShownPopup(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => { account.Details.ShowReviewPopup = false; return Ok(); });

        public BaseResult Reviewed(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => { account.Reviewed = true; return Ok(); });

        public BaseResult UpdateNewsAndServices(SecurityCredentials sessionDetails, Marketing marketingInfo) =>
            Patient(sessionDetails, account =>
            {
                var delivery = account.Details.MarketingInfo?.DeliveryPreferences;
                account.Details.MarketingInfo = marketingInfo;
                marketingInfo.DeliveryPreferences ??= delivery ?? new DeliveryPreferences();
                return Ok();
            });

        public BaseResult UpdateDeliveryPreferences(SecurityCredentials sessionDetails, DeliveryPreferences deliveryPrefernces) =>
            Patient(sessionDetails, account =>
            {
                if (deliveryPrefernces == null) return Fail<BaseResult>("No delivery preferences given.");
                account.Details.MarketingInfo.DeliveryPreferences = deliveryPrefernces;
                return Ok();
            });

        public BaseResult UpdateContactPreferences(SecurityCredentials sessionDetails, PatientDetails personalDetails) =>
            Patient(sessionDetails, account =>
            {
                var d = account.Details;
                d.PreferredContactType = personalDetails.PreferredContactType;
                d.PreferredContactTime = personalDetails.PreferredContactTime;
                d.MobileNumber = personalDetails.MobileNumber;
                d.HomeNumber = personalDetails.HomeNumber;
                d.WorkNumber = personalDetails.WorkNumber;
                d.CarerAlternativeNumber = personalDetails.CarerAlternativeNumber;
                return Ok();
            });

        public BaseResult UpdatePersonalDetails(SecurityCredentials sessionDetails, PatientDetails personalDetails) =>
            Patient(sessionDetails, account =>
            {
                var d = account.Details;
                d.Title = personalDetails.Title;
                d.Firstname = personalDetails.Firstname;
                d.Surname = personalDetails.Surname;
                d.Gender = personalDetails.Gender;
                d.DateOfBirth = personalDetails.DateOfBirth;
                return Ok();
            });

        // ---------------------------------------------------------------- addresses

        public AddressResult LookupAddress(SecurityCredentials sessionDetails, string postcode, string id) =>
            Run(sessionDetails, false, _ =>
            {
                var result = new ObservableCollection<Address>();
                if (!string.IsNullOrEmpty(id))
                {
                    // A "Find" group was picked: its id is the squashed postcode.
                    foreach (var street in db.Seed.Postcodes.Where(p => Store.Squash(p.Postcode) == id))
                        foreach (var address in Store.StreetAddresses(street)) result.Add(address);
                }
                else
                {
                    var query = Store.Squash(postcode);
                    var streets = db.Seed.Postcodes.Where(p => query.Length > 0 && Store.Squash(p.Postcode).StartsWith(query)).ToList();
                    if (streets.Count == 1)
                        foreach (var address in Store.StreetAddresses(streets[0])) result.Add(address);
                    else
                        foreach (var street in streets)
                            result.Add(new Address { Name = "Find", Line1 = Store.Squash(street.Postcode), Line2 = $"{street.Street}, {street.City}, {street.Postcode} ({street.Numbers.Count} addresses)" });
                }

                return result.Count == 0 ? Fail<AddressResult>("No addresses found for that postcode.") : Ok(new AddressResult { Result = result });
            });

        public AddressResult LookupAddressById(SecurityCredentials sessionDetails, string lastId) =>
            Run(sessionDetails, false, _ =>
            {
                var parts = (lastId ?? "").Split('-');
                var street = db.Seed.Postcodes.FirstOrDefault(p => Store.Squash(p.Postcode) == parts[0]);
                if (street == null || parts.Length != 2 || !int.TryParse(parts[1], out var index) || index < 0 || index >= street.Numbers.Count)
                    return Fail<AddressResult>("Address not found.");
                var address = new Address { Line1 = $"{street.Numbers[index]} {street.Street}", Line2 = "", City = street.City, Postcode = street.Postcode };
                return Ok(new AddressResult { Result = new ObservableCollection<Address> { address } });
            });

        public AddressResult GetAddressList(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => Ok(new AddressResult { Result = account.Details.AddressList }));

        public BaseResult AddAddress(SecurityCredentials sessionDetails, Address addressDetails) =>
            Patient(sessionDetails, account =>
            {
                if (addressDetails == null || string.IsNullOrWhiteSpace(addressDetails.Line1) || string.IsNullOrWhiteSpace(addressDetails.Postcode))
                    return Fail<BaseResult>("An address needs a first line and a postcode.");
                var list = account.Details.AddressList;
                var existing = list.FirstOrDefault(a => a.AddressId == addressDetails.AddressId && a.AddressId != Guid.Empty);
                if (existing != null) list[list.IndexOf(existing)] = addressDetails;
                else
                {
                    addressDetails.AddressId = Guid.NewGuid();
                    list.Add(addressDetails);
                }

                if (addressDetails.IsDefault || list.Count == 1)
                    foreach (var address in list) address.IsDefault = address == addressDetails;
                return Ok();
            });

        public BaseResult DeleteAddress(SecurityCredentials sessionDetails, Guid addressId) =>
            Patient(sessionDetails, account =>
            {
                var list = account.Details.AddressList;
                var address = list.FirstOrDefault(a => a.AddressId == addressId);
                if (address == null) return Fail<BaseResult>("Address not found.");
                list.Remove(address);
                if (address.IsDefault && list.Count > 0) list[0].IsDefault = true;
                return Ok();
            });

        // ---------------------------------------------------------------- surgeries

        public SurgerysResult LookupSurgery(SecurityCredentials sessionDetails, string postcode) =>
            Run(sessionDetails, false, _ =>
            {
                var query = Store.Squash(postcode);
                // A full postcode is searched by its district (outward code); other text by name, street or town too.
                var district = query.Length >= 5 ? query.Substring(0, query.Length - 3) : query;
                var text = postcode.Trim().ToUpperInvariant();
                var found = db.Seed.Surgeries.Where(b => query.Length > 0 &&
                    (Store.Squash(b.Address?.Postcode).StartsWith(district) || b.Name.ToUpperInvariant().Contains(text)
                     || $"{b.Address?.Line1} {b.Address?.City}".ToUpperInvariant().Contains(text)));
                return Ok(new SurgerysResult { Result = new ObservableCollection<Surgery>(found) });
            });

        public BaseResult ChangeSurgery(SecurityCredentials sessionDetails, int surgeryId) =>
            Patient(sessionDetails, account =>
            {
                var surgery = db.FindSurgery(surgeryId);
                if (surgery == null) return Fail<BaseResult>("Surgery not found.");
                account.Details.MySurgery = surgery;
                return Ok();
            });

        // ---------------------------------------------------------------- repeats and medication

        public RepeatsResult GetRepeatsList(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => Ok(new RepeatsResult { Result = new ObservableCollection<RepeatItem>(account.Repeats) }));

        public RepeatsResult LookupMedication(SecurityCredentials sessionDetails, string searchText, bool isBarcode) =>
            Run(sessionDetails, false, _ =>
            {
                var text = (searchText ?? "").Trim();
                var found = db.Seed.Medicines.Where(m => text.Length > 0 &&
                    (isBarcode ? m.Barcode == text : m.Item.Description.Contains(text, StringComparison.OrdinalIgnoreCase)));
                return Ok(new RepeatsResult { Result = new ObservableCollection<RepeatItem>(found.Select(m => m.Item)) });
            });

        public BaseResult AddRepeatItem(SecurityCredentials sessionDetails, RepeatItem repeatItem) =>
            Patient(sessionDetails, account =>
            {
                if (repeatItem == null) return Fail<BaseResult>("No medication given.");
                // The catalogue entry is what goes on the list; an item outside it is kept as sent.
                var item = Store.Clone(db.Seed.Medicines.FirstOrDefault(m => m.Item.ItemId == repeatItem.ItemId && m.Item.DmdCode == repeatItem.DmdCode)?.Item ?? repeatItem);
                item.ItemGuid = Guid.NewGuid();
                item.InBasket = false;
                item.RequestStatus = null;
                account.Repeats.Add(item);
                return Ok();
            });

        public BaseResult DeleteRepeatItem(SecurityCredentials sessionDetails, Guid repeatItemId) =>
            Patient(sessionDetails, account => account.Repeats.RemoveAll(r => r.ItemGuid == repeatItemId) > 0 ? Ok() : Fail<BaseResult>("Item not found."));

        public OTCResult GetOTCList(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, _ => Ok(new OTCResult { Result = new ObservableCollection<OTCItem>(db.Seed.ShopItems) }));

        public EarlyOrderReasonResult GetEarlyOrderOptions(SecurityCredentials sessionDetails) =>
            Run(sessionDetails, false, _ => Ok(new EarlyOrderReasonResult { EarlyOrderReasons = new ObservableCollection<string>(db.Seed.EarlyOrderReasons) }));

        // ---------------------------------------------------------------- exemptions

        public RepeatsResult UpdateIsExempt(int patientId, bool isExempt)
        {
            lock (db)
            {
                var account = db.ById(patientId);
                if (account == null) return Fail<RepeatsResult>("Patient not found.");
                account.Details.IsExempt = isExempt;
                return Store.Clone(Ok(new RepeatsResult { Result = new ObservableCollection<RepeatItem>(account.Repeats) }));
            }
        }

        public ExemptionsResult GetExemptions(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account =>
            {
                db.RefreshExemptions(account);
                return Ok(new ExemptionsResult { Result = new ObservableCollection<Exemption>(account.Exemptions) });
            });

        public ExemptionsResult AddExemptionV2(SecurityCredentials sessionDetails, Exemption exemptionDetails) =>
            Patient(sessionDetails, account =>
            {
                if (exemptionDetails == null || db.Seed.ExemptionTypes.All(t => t.ExemptionId != exemptionDetails.ExemptionTypeId))
                    return Fail<ExemptionsResult>("Unknown exemption type.");
                exemptionDetails.ExemptionId = db.NextId();
                exemptionDetails.ExemptionStatusId = 1;
                exemptionDetails.IsDeleted = false;
                account.Exemptions.Add(exemptionDetails);
                account.Details.IsExempt = true;
                db.RefreshExemptions(account);
                return Ok(new ExemptionsResult { Result = new ObservableCollection<Exemption> { exemptionDetails } });
            });

        public BaseResult UpdateExemption(SecurityCredentials sessionDetails, Exemption exemptionDetails) =>
            Patient(sessionDetails, account =>
            {
                var exemption = account.Exemptions.FirstOrDefault(e => e.ExemptionId == exemptionDetails?.ExemptionId && !e.IsDeleted);
                if (exemption == null) return Fail<BaseResult>("Exemption not found.");
                if (db.Seed.ExemptionTypes.All(t => t.ExemptionId != exemptionDetails.ExemptionTypeId)) return Fail<BaseResult>("Unknown exemption type.");
                exemption.ExemptionTypeId = exemptionDetails.ExemptionTypeId;
                exemption.ExpiryDate = exemptionDetails.ExpiryDate;
                db.RefreshExemptions(account);
                return Ok();
            });

        public BaseResult DeleteExemption(SecurityCredentials sessionDetails, int exemptionId) =>
            Patient(sessionDetails, account =>
            {
                var exemption = account.Exemptions.FirstOrDefault(e => e.ExemptionId == exemptionId && !e.IsDeleted);
                if (exemption == null) return Fail<BaseResult>("Exemption not found.");
                exemption.IsDeleted = true;
                account.Details.IsExempt = db.HasLiveExemption(account);
                return Ok();
            });

        // ---------------------------------------------------------------- orders

        public OrdersResult GetOrdersList(SecurityCredentials sessionDetails, bool? fetchOTC) =>
            Patient(sessionDetails, account =>
            {
                var orders = Store.Copy(account.Orders.OrderByDescending(o => o.CreationDate));
                if (fetchOTC == false) foreach (var order in orders) order.OTCItems = new ObservableCollection<OTCRequestItem>();
                return Ok(new OrdersResult { Result = orders });
            });

        /// <summary>
        /// Prescriptions go to the GP whatever the payment; shop items need a payment nonce. When
        /// they cannot be paid for, the prescriptions' order id comes back as ExistingRequestOrderId
        /// and a later call with that id adds the shop items to it.
        /// </summary>
        public RequestResult CreateOrderWithOTC(SecurityCredentials sessionDetails, NewOrder orderDetails) =>
            Patient(sessionDetails, account =>
            {
                var repeats = orderDetails?.RepeatItems ?? new ObservableCollection<RepeatItem>();
                var otc = orderDetails?.OTCItems ?? new ObservableCollection<OTCRequestItem>();
                var paid = !string.IsNullOrWhiteSpace(orderDetails?.PaymentNonce);
                Order order;
                if (orderDetails?.ExistingRequestOrderId != null)
                {
                    order = account.Orders.FirstOrDefault(o => o.OrderNumber == orderDetails.ExistingRequestOrderId.ToString());
                    if (order == null) return Fail<RequestResult>("The earlier order could not be found.");
                }
                else
                {
                    if (repeats.Count == 0 && otc.Count == 0) return Fail<RequestResult>("Your basket is empty.");
                    if (repeats.Count == 0 && !paid) return Fail<RequestResult>("Your payment method was declined.");
                    order = NewOrder(account, repeats);
                    order.Total = db.HasLiveExemption(account) ? 0 : order.Items.Sum(i => i.ItemCost);
                    foreach (var item in repeats)
                    {
                        var mine = account.Repeats.FirstOrDefault(r => r.ItemGuid == item.ItemGuid);
                        if (mine != null) { mine.RequestStatus = "REQUESTED"; mine.InBasket = false; }
                    }

                    if (orderDetails.PrescriptionDueDate.HasValue) account.Details.PrescriptionDueDate = orderDetails.PrescriptionDueDate;
                    db.Notify(account, "Order received", $"We have received your order {order.OrderNumber}.", "order-history");
                }

                if (otc.Count > 0 && !paid) return Ok(new RequestResult { ExistingRequestOrderId = int.Parse(order.OrderNumber) }, "Your payment method was declined.");
                foreach (var item in otc) order.OTCItems.Add(item);
                order.Total = Math.Round(order.Total + otc.Sum(i => i.Quantity * i.Price), 2);
                return Ok(new RequestResult());
            });

        private Order NewOrder(Account account, IEnumerable<RepeatItem> items)
        {
            var order = new Order
            {
                OrderNumber = db.NextId().ToString(),
                XMLMsgId = Guid.NewGuid().ToString(),
                CreationDate = DateTime.Now,
                RequestStatus = "Requested",
                WMOStatus = "Order Placed",
                DeliveryAddress = Store.Clone(account.Details.AddressList.FirstOrDefault(a => a.IsDefault)),
                Items = new ObservableCollection<RepeatItem>(),
                OTCItems = new ObservableCollection<OTCRequestItem>()
            };
            foreach (var item in items)
            {
                var copy = Store.Clone(item);
                copy.InBasket = false;
                copy.RequestStatus = "REQUESTED";
                order.Items.Add(copy);
            }

            SetEstimates(order);
            account.Orders.Add(order);
            return order;
        }

        /// <summary>Items awaiting stock ("P") hold the order up by their lead time; the patient may cancel it and collect locally.</summary>
        private void SetEstimates(Order order)
        {
            order.HasIssue = order.CanRTS = order.Items.Any(i => i.ItemStatus == "P");
            order.MagicLink = order.CanRTS ? $"{url}/rts/{order.OrderNumber}" : null;
            order.EstimatedDespatchDate = order.CreationDate.Date.AddDays(3 + order.Items.Select(i => i.IssueLeadTime).DefaultIfEmpty(0).Max());
            order.EstimatedDeliveryDate = order.EstimatedDespatchDate.Value.AddDays(1);
        }

        public BaseResult CancelOrder(SecurityCredentials sessionDetails, string xmlMsgId) =>
            Patient(sessionDetails, account =>
            {
                var order = account.Orders.FirstOrDefault(o => o.XMLMsgId == xmlMsgId);
                if (order == null) return Fail<BaseResult>("Order not found.");
                if (order.WMOStatus != "Order Placed") return Fail<BaseResult>("This order can no longer be cancelled.");
                order.WMOStatus = "Cancelled";
                order.RequestStatus = "Cancelled";
                order.HasIssue = order.CanRTS = false;
                foreach (var repeat in account.Repeats.Where(r => order.Items.Any(i => i.ItemGuid == r.ItemGuid))) repeat.RequestStatus = null;
                return Ok();
            });

        public BaseResult SplitOrder(SecurityCredentials sessionDetails, int orderId) =>
            Patient(sessionDetails, account =>
            {
                var order = account.Orders.FirstOrDefault(o => o.OrderNumber == orderId.ToString());
                var waiting = order?.Items.Where(i => i.ItemStatus == "P").ToList();
                if (order == null || order.WMOStatus == "Cancelled" || waiting.Count == 0 || waiting.Count == order.Items.Count)
                    return Fail<BaseResult>("Unable to split order.");
                foreach (var item in waiting) order.Items.Remove(item);
                SetEstimates(order);
                var rest = NewOrder(account, waiting);
                rest.Items.ToList().ForEach(i => i.ItemStatus = "P");
                rest.WMOStatus = order.WMOStatus;
                rest.DeliveryAddress = Store.Clone(order.DeliveryAddress);
                rest.CreationDate = order.CreationDate;
                SetEstimates(rest);
                return Ok($"The items awaiting stock will follow in order {rest.OrderNumber}.");
            });

        // ---------------------------------------------------------------- payment cards

        public BaseResult CreateToken(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account =>
                Ok(Convert.ToBase64String(Encoding.UTF8.GetBytes($"{{\"patientId\":{account.Details.PatientId},\"issued\":\"{DateTime.UtcNow:o}\",\"id\":\"{Guid.NewGuid():N}\"}}"))));

        public BaseResult AddCard(SecurityCredentials sessionDetails, string cardDetails) => VaultCard(sessionDetails, cardDetails);

        public BaseResult AddCardSecure(SecurityCredentials sessionDetails, string cardDetails) => VaultCard(sessionDetails, cardDetails);

        private BaseResult VaultCard(SecurityCredentials sessionDetails, string nonce) =>
            Patient(sessionDetails, account =>
            {
                if (string.IsNullOrWhiteSpace(nonce)) return Fail<BaseResult>("No payment method was given.");
                var card = CardFromNonce(nonce);
                if (card == null) return Fail<BaseResult>("Invalid payment method.");
                account.Cards.RemoveAll(c => c.Nonce == nonce);
                card.IsDefault = account.Cards.Count == 0;
                account.Cards.Add(card);
                return Ok();
            });

        /// <summary>
        /// The card a nonce stands for: its last four digits, expiry (MM/YY or MM/YYYY) and brand,
        /// which the payment stand-in's nonce carries; null for a nonce that stands for no card.
        /// </summary>
        private static CardInfo CardFromNonce(string nonce)
        {
            var digits = Regex.Matches(nonce, @"(?<![\d/])\d{4}(?![\d/])");
            var expiry = Regex.Match(nonce, @"(?<!\d)(0[1-9]|1[0-2])/(\d{4}|\d{2})(?!\d)");
            if (digits.Count == 0 || !expiry.Success) return null;
            var lastFour = digits[digits.Count - 1].Value;
            var month = expiry.Groups[1].Value;
            var year = expiry.Groups[2].Value.Length == 2 ? "20" + expiry.Groups[2].Value : expiry.Groups[2].Value;
            var brand = new[] { "Visa", "Mastercard", "American Express", "Maestro" }
                .FirstOrDefault(b => nonce.Replace("-", " ").Contains(b.Split(' ')[0], StringComparison.OrdinalIgnoreCase)) ?? "Card";
            return new CardInfo
            {
                Token = Guid.NewGuid().ToString("N"),
                Nonce = nonce,
                LastFour = lastFour,
                MaskedNumber = "************" + lastFour,
                CardType = brand,
                ImageUrl = "http://127.0.0.1/cards/" + brand.Replace(" ", "").ToLowerInvariant() + ".png",
                ExpirationMonth = month,
                ExpirationYear = year,
                ExpirationDate = month + "/" + year
            };
        }

        public CardResult GetCardDetails(SecurityCredentials sessionDetails) =>
            Run(sessionDetails, true, session => Ok(new CardResult { CardDetails = EncryptCards(session) }));

        public BaseResult SetDefaultCard(SecurityCredentials sessionDetails, string cardDetails) =>
            Patient(sessionDetails, account =>
            {
                if (account.Cards.All(c => c.Token != cardDetails)) return Fail<BaseResult>("Card not found.");
                foreach (var card in account.Cards) card.IsDefault = card.Token == cardDetails;
                return Ok();
            });

        public BaseResult DeleteCard(SecurityCredentials sessionDetails, string cardDetails) =>
            Patient(sessionDetails, account => account.Cards.RemoveAll(c => c.Token == cardDetails) > 0 ? Ok() : Fail<BaseResult>("Card not found."));

        // ---------------------------------------------------------------- notifications and devices

        public NotificationResult GetNotifications(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => Ok(new NotificationResult { Result = new ObservableCollection<Notification>(account.Notifications) }));

        public BaseResult UpdateNotificationStatus(SecurityCredentials sessionDetails, Notification notification) =>
            Patient(sessionDetails, account =>
            {
                var mine = account.Notifications.FirstOrDefault(n => n.NotificationId == notification?.NotificationId);
                if (mine == null) return Fail<BaseResult>("Notification not found.");
                mine.IsSeen = notification.IsSeen;
                return Ok();
            });

        public BaseResult NotificationReceived(int notificationId)
        {
            lock (db)
            {
                db.ReceivedPushes.Add(notificationId);
                return Ok();
            }
        }

        public BaseResult RegisterForNotifications(SecurityCredentials sessionDetails, string deviceId, string pushKey, bool recievePush) =>
            Patient(sessionDetails, account =>
            {
                if (!Guid.TryParse(deviceId, out var id)) return Fail<BaseResult>("Unknown device.");
                var device = account.Details.DeviceDetails.FirstOrDefault(d => d.DeviceId == id);
                if (device == null) account.Details.DeviceDetails.Add(device = new DeviceInfo { DeviceId = id, LastActiveDate = DateTime.Now });
                device.PushKey = pushKey;
                device.RecievePush = recievePush;
                return Ok();
            });

        /// <summary>The accounts remembered on the caller's device (from its encrypted credentials).</summary>
        public PatientDeviceLinkResult GetRememberedAccounts(SecurityCredentials sessionDetails) =>
            Run(sessionDetails, false, session =>
            {
                var deviceId = session.Credentials?.DeviceDetails?.DeviceId;
                return Ok(new PatientDeviceLinkResult { Result = new ObservableCollection<PatientDeviceLink>(db.DeviceLinks.Where(l => l.DeviceId == deviceId)) });
            });

        public BaseResult ForgetAccount(SecurityCredentials sessionDetails, int patientId, string deviceId) =>
            Run(sessionDetails, false, _ =>
            {
                if (!Guid.TryParse(deviceId, out var id) || db.DeviceLinks.RemoveAll(l => l.PatientId == patientId && l.DeviceId == id) == 0)
                    return Fail<BaseResult>("Account is not remembered on this device.");
                var devices = db.ById(patientId)?.Details.DeviceDetails;
                devices?.Remove(devices.FirstOrDefault(d => d.DeviceId == id));
                return Ok();
            });

        // ---------------------------------------------------------------- reminders

        public ReminderResult GetReminders(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => Ok(new ReminderResult { Result = new ObservableCollection<Reminder>(account.Reminders) }));

        public BaseResult AddEditReminder(SecurityCredentials sessionDetails, Reminder reminderDetails) =>
            Patient(sessionDetails, account =>
            {
                if (reminderDetails == null) return Fail<BaseResult>("No reminder given.");
                if (reminderDetails.ReminderId == 0)
                {
                    reminderDetails.ReminderId = db.NextId();
                    account.Reminders.Add(reminderDetails);
                    return Ok();
                }

                var index = account.Reminders.FindIndex(r => r.ReminderId == reminderDetails.ReminderId);
                if (index < 0) return Fail<BaseResult>("Reminder not found.");
                account.Reminders[index] = reminderDetails;
                return Ok();
            });

        public BaseResult DeleteReminder(SecurityCredentials sessionDetails, int reminderId) =>
            Patient(sessionDetails, account => account.Reminders.RemoveAll(r => r.ReminderId == reminderId) > 0 ? Ok() : Fail<BaseResult>("Reminder not found."));

        public ReminderCycleResults GetReminderCycleOptions(SecurityCredentials sessionDetails) =>
            Run(sessionDetails, false, _ => Ok(new ReminderCycleResults { ReminderCycleOptions = new ObservableCollection<ReminderCycleOption>(db.Seed.ReminderCycles) }));

        public BaseResult UpdatePatientReminderCycle(SecurityCredentials sessionDetails, ReminderCycleOption cycle) =>
            Patient(sessionDetails, account =>
            {
                var option = db.Seed.ReminderCycles.FirstOrDefault(o => o.OptionText == cycle?.OptionText);
                if (option == null) return Fail<BaseResult>("Cannot find matching cycle.");
                account.Cycle = option;
                return Ok();
            });

        public PatientReminderCycleResult GetPatientReminderCycle(SecurityCredentials sessionDetails) =>
            Patient(sessionDetails, account => Ok(new PatientReminderCycleResult { ReminderCycle = account.Cycle ?? new ReminderCycleOption() }));
    }
}
