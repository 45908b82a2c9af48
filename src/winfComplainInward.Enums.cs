/*
 * Declares two enums nested in winfComplainInward: one tells a visit from a complaint, the other
 * ranks priority.
 */
using System;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region Enum
        public enum ComplainType
        {
            Visit,
            Complain
        }
        
        /// <summary>
        /// Underlying values default to 0, 1, 2, so numeric comparison ranks Low below Medium below
        /// High.
        /// </summary>
        public enum TypeOfPriority
        {
            Low,
            Medium,            
            High
        }
        #endregion

    }
}
