/*
 * Pairs an outgoing form type with a sub-type and a display label, and provides one shared
 * instance for each kind of log entry. Equality and the hash code use only FormType and SubType,
 * so a newly built instance with the same pair matches the shared one whatever its description.
 * EPS has three shared instances and FPS has two, and these differ only by sub-type.
 */
namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// A form type with its sub-type, as the submission log lists it. Two instances are equal
    /// when form type and sub-type match; the description is only shown.
    /// </summary>
    public class CompositeFormType
    {
        public static readonly CompositeFormType P45Starter = new CompositeFormType(OutgoingFormType.P45Starter, OutgoingFormSubType.None, "P45 (Part 3)");
        public static readonly CompositeFormType P45Leaver = new CompositeFormType(OutgoingFormType.P45Leaver, OutgoingFormSubType.None, "P45 (Part 1)");
        public static readonly CompositeFormType P14P35 = new CompositeFormType(OutgoingFormType.P35P14, OutgoingFormSubType.None, "P14/P35");
        public static readonly CompositeFormType P38A = new CompositeFormType(OutgoingFormType.P38A, OutgoingFormSubType.None, "P38A");
        public static readonly CompositeFormType P46 = new CompositeFormType(OutgoingFormType.P46, OutgoingFormSubType.None, "P46");
        public static readonly CompositeFormType P46Car = new CompositeFormType(OutgoingFormType.P46Car, OutgoingFormSubType.None, "P46(Car)");
        public static readonly CompositeFormType EAS = new CompositeFormType(OutgoingFormType.EAS, OutgoingFormSubType.None, "EAS");
        /// <summary>
        /// In-year EPS carries the EPSInYear sub-type, not None, so under == it differs from
        /// EPS_EndOfYear and EPS_EmpAllowance.
        /// </summary>
        public static readonly CompositeFormType EPS = new CompositeFormType(OutgoingFormType.EPS, OutgoingFormSubType.EPSInYear, "EPS");
        public static readonly CompositeFormType EPS_EndOfYear = new CompositeFormType(OutgoingFormType.EPS, OutgoingFormSubType.EPSEndOfYear, "EPS (End of Year)");
        public static readonly CompositeFormType EPS_EmpAllowance = new CompositeFormType(OutgoingFormType.EPS, OutgoingFormSubType.EPSEmploymentAllowance, "EPS (Employment Allowance)");
        public static readonly CompositeFormType FPS = new CompositeFormType(OutgoingFormType.FPS, OutgoingFormSubType.None, "FPS");
        public static readonly CompositeFormType FPS_Adjustment = new CompositeFormType(OutgoingFormType.FPS, OutgoingFormSubType.FPSA, "FPS (Adjustment)");
        public static readonly CompositeFormType NVR = new CompositeFormType(OutgoingFormType.NVR, OutgoingFormSubType.None, "NVR");
        public static readonly CompositeFormType EYU = new CompositeFormType(OutgoingFormType.EYU, OutgoingFormSubType.None, "EYU");

        public CompositeFormType(OutgoingFormType formType, OutgoingFormSubType subType, string description)
        {
            FormType = formType;
            SubType = subType;
            Description = description;
        }

        /// <summary>
        /// The setters are private, so the pair is fixed at construction and the hash code cannot
        /// change while an instance is a dictionary key.
        /// </summary>
        public OutgoingFormType FormType { get; private set; }
        public OutgoingFormSubType SubType { get; private set; }
        public string Description { get; private set; }

        /// <summary>
        /// The form type that names the family of loaders for all its schema years.
        /// </summary>
        public OutgoingFormType Family
        {
            // Returns FormType alone, so all three EPS instances share one family even though they
            // are unequal.
            get { return FormType; }
        }

        /// <summary>
        /// ReferenceEquals avoids calling this operator again. The first test returns true when
        /// both sides are null or are the same instance. The second test returns false when exactly
        /// one side is null. Otherwise the pair is compared.
        /// </summary>
        public static bool operator ==(CompositeFormType a, CompositeFormType b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.FormType == b.FormType && a.SubType == b.SubType;
        }

        public static bool operator !=(CompositeFormType a, CompositeFormType b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // For an object of another type, as gives null, and the operator returns false because
            // this is never null.
            return this == obj as CompositeFormType;
        }

        public override int GetHashCode()
        {
            // Equal pairs always give equal hashes, which keeps this consistent with ==. For
            // example, with FormType 2 and SubType 1 the hash is 794 ^ 1 = 795. The multiplication
            // wraps in the default unchecked context.
            return ((int)FormType * 397) ^ (int)SubType;
        }
    }
}
