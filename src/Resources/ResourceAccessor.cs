/*
 * Maps message keys to fixed English texts held in one static dictionary, which is filled once
 * when the class is first used. GetString looks a key up in that dictionary and returns its text
 * with the placeholders still in place, so each caller does its own substitution. A key with no
 * entry comes back unchanged instead of raising an error.
 */
using System.Collections.Generic;

namespace VellaNo.Presentation.Windows.Resources
{
    /// <summary>
    /// The message texts of the program. Callers replace the placeholders P1 and P2 (in angle
    /// brackets) with their own words.
    /// </summary>
    public static class ResourceAccessor
    {
        /// <summary>
        /// Keys are matched with the default string comparer, so case must be exact: "NotBlank" is
        /// found but "notblank" is not. The initializer adds each pair with Add, so a repeated key
        /// would throw when the class is first used.
        /// </summary>
        static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "AutoBatchValidation", "This column cannot be changed because the item is <P1>." },
            { "BaseDisableReason", "<P1> record is <P2>." },
            { "BaseDisableReasonQuantityUsed", "Quantity of this document is used in a forward document." },
            { "BaseDisableReasonUsedEntity", "<P1> is used <P2>." },
            { "CanNotLeftBlank", "<P1> can not be left blank." },
            { "CanNotsave", "The document can not be saved." },
            { "DeleteCancellation", "You can not delete <P1>" },
            { "DocumentRetrivalUserValidation", "This document was entered by another user and can not be changed." },
            { "DuplicateEntryValidation", "<P1> is already entered." },
            { "EditValidation", "You can not edit this record <P1>" },
            { "FirstSelection", "Please first <P1>." },
            { "ItemQuantityValidation", "Enter at least one item with a quantity above zero." },
            { "MaxEqualsValidation", "<P1> must be greater than or equal to <P2>." },
            { "MaxNotValidation", "<P1> can not be greater than <P2>." },
            { "MaxValidation", "<P1> must be greater than <P2>." },
            { "MinNotValidation", "<P1> can not be less than <P2>." },
            { "MissingDetailsValidation", "<P1> is missing." },
            { "NoDataGetValidation", "No data found." },
            { "NoDataSaveValidation", "There is no <P1> data to save." },
            { "NotAllow", "Not allowed: <P1>." },
            { "NotAllowChange", "You can not change<P1>." },
            { "NotBlank", "<P1> can not be blank." },
            { "PendingQuantityUpdateWrong", "Used quantity is more than the pending quantity." },
            { "SelectItem", "Select an item in <P1>." },
            { "SelectionAuthorization", "Select a <P1> first." },
            { "SelectionFirst", "Please select <P1>." },
            { "UserCompulsoryField", "<P1> is a compulsory field." },
            { "Userwrites", "Another user is changing <P1>." },
            { "ValidateEdit", "This record can not be edited." },
            { "ValidateLock", "This record is in use by another user." },
            { "ValueGreaterthanZero", "<P1> must be greater than zero." },
        };

        /// <summary>
        /// The text for a key, or the key itself when there is none.
        /// </summary>
        public static string GetString(string key)
        {
            string text;
            // For example, GetString("MaxValidation") gives "<P1> must be greater than <P2>.",
            // while GetString("Missing") gives "Missing". A null key makes TryGetValue throw
            // ArgumentNullException.
            return messages.TryGetValue(key, out text) ? text : key;
        }
    }
}
