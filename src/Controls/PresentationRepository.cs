namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Enumerations of the presentation controls.
    /// </summary>
    public class PresentationRepository
    {
        /// <summary>
        /// Source a search list reads from.
        /// </summary>
        public enum SearchFor
        {
            None,
            AccountMaster,
            ComplainInward,
            Party,
            ComplainManagement,
            Common
        }

        /// <summary>
        /// What a field accepts. The two name sets pair one to one (Text is None, LargeInteger is
        /// IntegerWithLessThanOneZero, and so on).
        /// </summary>
        public enum ValidationType
        {
            None,
            Text = None,
            Integer,
            IntegerWithLessThanOneZero,
            LargeInteger = IntegerWithLessThanOneZero,
            IntegerWithPrecisionAndScale,
            Decimal = IntegerWithPrecisionAndScale,
            IntegerWithZeroToInifinity,
            IntegerPositive = IntegerWithZeroToInifinity,
            Percent,
            LargePositiveInteger = Percent,
            Universal,
            IntegerPositiveWithZero = Universal,
            Rate,
            IntegerPositiveWithoutZero = Rate,
            UniversalWithMinus,
            ReferenceID = UniversalWithMinus
        }
    }
}
