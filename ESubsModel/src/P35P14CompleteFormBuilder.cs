/*
 * Supplies the items of the end-of-year P35P14 submission: the built P35 when there is one, one
 * P14 per employee record, and then the P14 count as a string, each paired with its
 * ItemsChoiceType. After the P14s are built, it clears the employer ECON when no employee NIC uses
 * a listed category and stores the builder's total payable, which FillBuildFormCompleteArgs later
 * copies. AddAdditionalChoiceItems therefore has to run first for that amount to be set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using P35P14;
using ESubs.Model.Interfaces;
using EndOfYearReturnSubmissionType = P35P14.IRenvelopeEndOfYearReturnSubmissionType;

namespace ESubs.Model
{
    public class P35P14CompleteFormBuilder : P35P14FormBuilder<P35P14BuildFormCompleteArgs>
    {
        /// <summary>
        /// Each letter is a NIC table value; a single P14 NIC whose Tab is found in this string
        /// keeps the employer ECON.
        /// </summary>
        private const string ECONcategories = "DEFGHKLNOSV";
        private double TotalAmountPayable { get; set; }

        protected override string FormTypeDescription
        {
            get { return "P35P14"; }
        }

        protected override P35P14.IRenvelopeEndOfYearReturnSubmissionType SubmissionType
        {
            get { return EndOfYearReturnSubmissionType.EOYS; }
        }

        protected override P35P14Data Data
        {
            get { return SubmissionClientData.P35P14Data; }
        }

        protected override int AddAdditionalChoiceItems(List<object> items, List<ItemsChoiceType> itemsChoiceTypes)
        {
            var p35 = P35Builder.Build(Data.P35Data, SubmissionClientData.EmployerData, YearEndDate.Year);
            if (p35 != null)
            {
                items.Add(p35);
                itemsChoiceTypes.Add(ItemsChoiceType.P35);
            }

            var p14s = new List<P35P14.P14>();
            foreach (var p14Data in Data.P14Data)
            {
                var p14 = P14Builder.Build(p14Data, YearEndDate.Year);
                p14s.Add(p14);
                items.Add(p14);
                itemsChoiceTypes.Add(ItemsChoiceType.P14);
            }
            // Taken from the source list, so it equals the number of P14 items added above.
            var ps14Count = Data.P14Data.Count;
            items.Add(ps14Count.ToString());
            itemsChoiceTypes.Add(ItemsChoiceType.P14Count);

            // This runs after every P14 is built, because it looks at their NIC categories. It
            // is skipped when no P35 was built, as the adding step above allows for null.
            if (p35 != null)
                RemoveEmployerECONIfNotRequired(p35, p14s);
            TotalAmountPayable = P35Builder.TotalAmountPayable;
            return ps14Count;
        }

        protected override void FillBuildFormCompleteArgs(P35P14BuildFormCompleteArgs args)
        {
            // Without P35 data, the args keep their default cessation date.
            if (SubmissionClientData.P35P14Data.P35Data != null)
                args.CessationDate = SubmissionClientData.P35P14Data.P35Data.CessationDate;       
            args.TaxYear = YearEndDate.Year;
            args.CompanyName = SubmissionClientData.EmployerData.CompanyName;
            args.TaxDistrict = SubmissionClientData.EmployerData.TaxDistrict;
            args.TaxReference = SubmissionClientData.EmployerData.TaxReference;
            args.Employees = new ReadOnlyCollection<EmployeeData>(SubmissionClientData.P35P14Data.P14Data.ConvertAll(p14 => (EmployeeData)p14));
            args.AmountNowPayable = TotalAmountPayable;
        }
        private void RemoveEmployerECONIfNotRequired(P35P14.P35 p35, List<P35P14.P14> p14s)
        {
            foreach (var p14 in p14s)
            {
                // Example: P14s with Tab values A and D keep ECON, because D is listed; if every
                // Tab is A or null, the loop finishes and ECON is cleared.
                if (p14.NICs.Any(nic => nic.Tab != null && ECONcategories.Contains(nic.Tab)))
                {
                    return;
                }
            }
            p35.EmployerDetails.ECON = null;
        }
    }
}
