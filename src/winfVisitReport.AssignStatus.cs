/*
 * Adds a private enum with fixed numeric values to the visit report form.
 */
namespace VellaNo.Presentation.Windows.ServiceManagement {
    using System.Windows.Forms;
    using VellaNo.Presentation.Windows.Controls;

    public sealed partial class winfVisitReport : tmpltTransaction {
        #region VARIABLE DECLARATION
        /// <summary>
        /// Casting gives 2 or 3, and the enum's default value 0 matches no member.
        /// </summary>
        private enum AssignStatus { Pending = 2, Close = 3 }
        #endregion VARIABLE DECLARATION
    }
}
