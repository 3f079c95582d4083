/*
 * Holds the password-policy settings a form edits, and checks them before use. The constructor
 * defaults to passwords that never expire and fills the strength dropdown, keyed by enum value.
 * The Range attribute limits the strength choice, while Validate adds a rule that spans several
 * fields: when expiry is on, both an amount and a unit must be set.
 */
#region 

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#endregion

namespace TelerikMVC3Test.Models
{
    public class SettingsViewModel : IValidatableObject
    {
        public SettingsViewModel()
        {
            PasswordNeverExpires = true;
            PasswordExpirationValue = null;
            PasswordExpirationUnit = 0;           
            
            var items = new Dictionary<int, string>();
            // Key 0 is the placeholder entry. The enum starts at 1, so Add never meets a duplicate
            // key, which would throw.
            items.Add(0, "---Select---");
            items.Add((int)PasswordStrengthTypes.OnlyMinimumMaximumLength, PasswordStrengthTypes.OnlyMinimumMaximumLength.ToString());
            items.Add((int)PasswordStrengthTypes.LowerCaseUpperCase, PasswordStrengthTypes.LowerCaseUpperCase.ToString());
            items.Add((int)PasswordStrengthTypes.LowerCaseUpperCaseNumber, PasswordStrengthTypes.LowerCaseUpperCaseNumber.ToString());
            items.Add((int)PasswordStrengthTypes.LowerCaseUpperCaseNumberSpecialCharacter, PasswordStrengthTypes.LowerCaseUpperCaseNumberSpecialCharacter.ToString());
            PasswordStrengths = items;
        }

        public IDictionary<int, string> PasswordStrengths { get; set; }

        [Display(Name = "Password")]
        public bool PasswordNeverExpires { get; set; }

        [Display(Name = "Password")]
        [DataType("Integer")]
        public int? PasswordExpirationValue { get; set; }

        [UIHint("TimeUnit")]
        public int PasswordExpirationUnit { get; set; }

        /// <summary>
        /// An unselected strength stays at enum value 0, which falls outside 1–4 and fails here.
        /// </summary>
        [Range((int)PasswordStrengthTypes.OnlyMinimumMaximumLength, (int)PasswordStrengthTypes.LowerCaseUpperCaseNumberSpecialCharacter, ErrorMessage = "Error -> PasswordStrength")]
        public PasswordStrengthTypes PasswordStrength { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (!PasswordNeverExpires)
            {
                // For example, expiry on with value 30 and unit 0 fails, as does a null value with
                // any unit.
                if (!(PasswordExpirationValue.HasValue && PasswordExpirationUnit != 0))
                {
                    // The error is tied to PasswordExpirationUnit, so it shows beside that field.
                    yield return new ValidationResult("Error...", new[] {"PasswordExpirationUnit"});
                }
            }
        }
    }

    public enum PasswordStrengthTypes
    {
        OnlyMinimumMaximumLength = 1,
        LowerCaseUpperCase = 2,
        LowerCaseUpperCaseNumber = 3,
        LowerCaseUpperCaseNumberSpecialCharacter = 4
    }
}
