using System;
using static VellaNo.Presentation.Windows.Controls.PresentationRepository;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Search settings of a text box or grid column: the source it lists and the condition that
    /// filters it. Query is the source's SELECT, taken from the grid column setup for grid columns.
    /// </summary>
    public class CMSearch
    {
        public SearchFor Source { get; set; }
        public string Condition { get; set; } = string.Empty;
        public string Query { get; set; } = string.Empty;
        public bool CompulsorySelection { get; set; }
        public bool IsMultiSelect { get; set; }
        public bool IsOpenSearch { get; set; }
        public bool SearchOnlyLastNode { get; set; }
        public bool IsDailyAttendance { get; set; }
        public DateTime? AttendanceDate { get; set; }
        public decimal EmployeeAccountMasterId { get; set; }
        public decimal ShiftSetupId { get; set; }
        public string ImportFilePath { get; set; } = string.Empty;
    }

    /// <summary>
    /// Automatic code settings of a text box.
    /// </summary>
    public class CMAutoGenerateCode
    {
        public string Condition { get; set; } = string.Empty;
    }

    /// <summary>
    /// How a combo box fills itself.
    /// </summary>
    public class CMAutoFillComboBox
    {
        public string Condition { get; set; } = string.Empty;
        public bool Distinct { get; set; }
        public string FirstRowText { get; set; } = string.Empty;
        public string FormatForDisplayMember { get; set; } = string.Empty;
        public bool LoadEmptyRow { get; set; }
        public string OrderBy { get; set; } = string.Empty;
    }

    /// <summary>
    /// Help text shown in the status strip for a control.
    /// </summary>
    public class CMStatusStripHelp
    {
        public object Source { get; set; }
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// What a text box or combo box accepts.
    /// </summary>
    public class ValidationOptions
    {
        public ValidationType TypeOfEntry { get; set; }
        public short Precision { get; set; }
        public short Scale { get; set; }
        public string RestictionKeysData { get; set; } = string.Empty;
    }

    /// <summary>
    /// Validation of a grid text column.
    /// </summary>
    public class CMColumnValidation
    {
        public ValidationType Type { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public int MaxLength { get; set; }
    }

    /// <summary>
    /// What the form's options dialog is told beside the form id.
    /// </summary>
    public class OptionArgument
    {
        public bool ShowProvisionalExpense { get; set; }
    }

    /// <summary>
    /// The document the multimedia explorer files attachments under.
    /// </summary>
    public class MultimediaExplorerParameters
    {
        public decimal DocumentId { get; set; }
    }
}
