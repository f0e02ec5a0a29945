using System.Linq;
using RepeatsApp.Globals;
using RepeatsAppService.Models.Data;

namespace RepeatsApp.Models
{
    /// <summary>
    /// An exemption as the exemption pages show it, named by its exemption type.
    /// </summary>
    public class LocalExemption
    {
        public LocalExemption(Exemption exemption)
        {
            FullExemption = exemption;
            ExemptionId = exemption.ExemptionId;

            var exemptionType = SharedData.Instance.CurrentUser?.ExemptionTypes?.FirstOrDefault(b => b.ExemptionId == exemption.ExemptionTypeId);
            Description = exemptionType?.Description;
            IsExpiryDateVisible = exemptionType?.HasExpiryDate ?? true;
            // Written with the month's name so DateTime.Parse reads it back in any culture.
            ExpiryDate = exemption.ExpiryDate.ToString("dd MMMM yyyy");
            Status = exemption.IsDeleted ? "Deleted" : exemption.IsExpired ? "Expired" : "Active";
        }

        public int ExemptionId { get; }

        public string Description { get; }

        public string ExpiryDate { get; }

        public bool IsExpiryDateVisible { get; }

        public string Status { get; }

        public Exemption FullExemption { get; }
    }
}
