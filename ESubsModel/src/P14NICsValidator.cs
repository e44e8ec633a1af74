/*
 * Checks each National Insurance row of one P14 record against the P11 column rules and reports
 * every breach to the supplied results object, each with an error code. Validate asks an
 * aggregation detector once whether the rows together form an aggregation, then passes each
 * non-null row through the column checks for the submission tax year, followed by the
 * employee-share, total and SCON checks. The employee description is stored on the instance by
 * each Validate call and is read by every error, so Validate must run before any private check.
 * Range errors end with the contact-support text given to the constructor.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P14NICsValidator : IP14NICsValidator
    {
        /// <summary>
        /// Fixed at construction; picks the column rule set (after 2011, 2010 to 2011, or 2009 and
        /// earlier) and is passed to the aggregation detector.
        /// </summary>
        private int SubmissionTaxYear { get; set; }

        /// <summary>
        /// Appended as given, with no separator, to every range error message.
        /// </summary>
        private string ContactSupportMessage { get; set; }
        /// <summary>
        /// Overwritten by each Validate call and used as the context of every error added during
        /// that call.
        /// </summary>
        private string EmployeeDescription { get; set; }

        public P14NICsValidator(int taxYear, string contactSupportMessage)
        {
            this.SubmissionTaxYear = taxYear;
            this.ContactSupportMessage = contactSupportMessage;
        }

        /// <summary>
        /// A null record or a null NICs collection adds nothing. The aggregation flag is computed
        /// once over the whole collection and shared by every row, so the zero-earnings rules that
        /// honour it are skipped for all rows or for none.
        /// </summary>
        public void Validate(P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults, string employeeDescription)
        {
            this.EmployeeDescription = employeeDescription;
            if (p14 != null && p14.NICs != null)
            {
                // Built for each call from the submission year, so the year decides the
                // aggregation rules it applies.
                P14NICsAggregationDetector csAggregationRulesDetector = new P14NICsAggregationDetector(this.SubmissionTaxYear);
                bool isAggregation = csAggregationRulesDetector.IsAggregation(p14.NICs);

                foreach (var nic in p14.NICs)
                {
                    if (nic != null)
                    {
                        this.ValidateNIC(nic, p14, isAggregation, validationResults);
                    }
                }
            }
        }

        /// <summary>
        /// Runs four independent groups in a fixed order; none stops the others, so one row can
        /// collect several errors.
        /// </summary>
        private void ValidateNIC(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            this.ValidateNICContributions(nic, p14, isAggregation, validationResults);
            this.ValidateNICEmployeeContributions(nic, p14, validationResults);
            this.ValidateNICTotalContributions(nic, p14, validationResults);
            this.ValidateNICScon(nic, p14, validationResults);
        }

        private void ValidateNICEmployeeContributions(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            // Tab is compared exactly here, with case and padding kept, so "x" or "X " does not
            // trigger this rule, unlike the checks that go through NICTabInCategories. A zero or
            // null employee share passes.
            if (nic.Emp != null
                && (nic.Tab == "X"
                    || nic.Tab == "C"
                    || nic.Tab == "W")
                && nic.Emp.Value > 0.00m)
            {
                // The code sgc1030 is also used for a negative total in
                // ValidateNICTotalContribution.
                validationResults.AddError("The employee's contributions payable must be zero if the NI Category is 'X', 'W' or 'C'", EmployeeDescription, "sgc1030");
            }

        }

        private void ValidateNICTotalContributions(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            // Only category X is checked; a total of exactly 0.00 passes.
            if (nic.Both != null 
                && (nic.Tab == "X") 
                && (nic.Both.Value > 0.00m))
            {
                validationResults.AddError("The total of employee's and employer's contributions payable must be zero if the NI Category is 'X'", EmployeeDescription, "sgc1029");
            }

        }

        /// <summary>
        /// Upper bound for total contributions. Values are tested with a strict greater-than, so a
        /// value equal to the bound passes.
        /// </summary>
        private const decimal MaxNICBoth = 999999999.99m;

        /// <summary>
        /// Upper bound for the employee share, checked through ValidateNICEmployeeContribution.
        /// </summary>
        private const decimal MaxNICEmp = 99999999.99m;

        /// <summary>
        /// Upper bound shared by all earnings columns 1a to 1d, whatever the tax year.
        /// </summary>
        private const decimal MaxNICLevel = 99999.00m;

        /// <summary>
        /// The SCON is sent to SCONValidator only when it has the expected shape: nine characters,
        /// 'S' first, a part at positions 1 to 7 that parses as an unsigned integer, and an
        /// upper-case letter last. A null SCON, or one with any other shape, adds no error here.
        /// </summary>
        private void ValidateNICScon(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            if (nic.SCON == null)
            {
                return;
            }

            // Serves only as the out target of TryParse; the parsed number is not read.
            uint uint32Value;

            if (nic.SCON.Length == 9
                && nic.SCON[0] == 'S'
                && char.IsUpper(nic.SCON[8])
                && uint.TryParse(nic.SCON.Substring(1, 7), out uint32Value)
                && !new SCONValidator().Validate(nic.SCON))
            {
                validationResults.AddError(
                    string.Format("The SCON: {0} is invalid. Please check the SCON issued by the Inland Revenue and enter the correct number before you continue.", nic.SCON),
                    EmployeeDescription,
                    "sgc1016");
            }
        }

        /// <summary>
        /// Column 1a is checked in every year. Example: year 2012 uses the PT-based 1b and 1c and
        /// then 1d to 1f; 2010 or 2011 uses the ET-based 1b and 1c and then 1d to 1f; 2009 or
        /// earlier uses 1b and then the pre-UAP columns, where the total is column 1d and the
        /// employee share is column 1e instead of 1e and 1f.
        /// </summary>
        private void ValidateNICContributions(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            this.ValidateNIC1a(nic, p14, isAggregation, validationResults);

            if (this.SubmissionTaxYear > 2011)
            {
                ValidateNIC1b_Post2011(nic, p14, isAggregation, validationResults);
                ValidateNIC1c_Post2011(nic, p14, isAggregation, validationResults);
                this.ValidateNIC1d(nic, p14, validationResults);
                this.ValidateNIC1e(nic, p14, validationResults);
                this.ValidateNIC1f(nic, p14, validationResults);
            }
            else if (this.SubmissionTaxYear > 2009)
            {
                this.ValidateNIC1b(nic, p14, isAggregation, validationResults);
                this.ValidateNIC1c(nic, p14, isAggregation, validationResults);
                this.ValidateNIC1d(nic, p14, validationResults);
                this.ValidateNIC1e(nic, p14, validationResults);
                this.ValidateNIC1f(nic, p14, validationResults);
            }
            else
            {
                this.ValidateNIC1b(nic, p14, isAggregation, validationResults);
                this.ValidateNIC1cPreUAP(nic, p14, validationResults);
                this.ValidateNIC1dPreUAP(nic, p14, validationResults);
                this.ValidateNIC1ePreUAP(nic, p14, validationResults);
            }
        }
        /// <summary>
        /// Before UAP the employee share is column 1e and the total it is compared with is column
        /// 1d.
        /// </summary>
        private void ValidateNIC1ePreUAP(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            this.ValidateNICEmployeeContribution(nic, p14, validationResults, "1e", "1d");
        }

        /// <summary>
        /// Uses the range check that includes the minimum, so a negative share gives sgc1025 and
        /// more than MaxNICEmp gives sgc1026. For categories A, B, J, R, T and Q the share may not
        /// exceed the total, and a null total skips that test. Example: Tab "a" is normalised to
        /// "A", and Emp 50.00 with Both 40.00 gives sgc1024.
        /// </summary>
        private void ValidateNICEmployeeContribution(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults, string employeeColumn, string totalColumn)
        {
            if (nic.Emp != null)
            {
                this.ValidateNICIsWithinRange(nic.Emp.Value, employeeColumn, "employee contribution", p14, MaxNICEmp, validationResults);
                if (NICTabInCategories(nic.Tab, "A B J R T Q") && nic.Emp != null && nic.Both != null && nic.Emp.Value > nic.Both.Value)
                {
                    validationResults.AddError(
                        string.Format("The employee contribution shown in column {0} of the P11 must be less than or equal to the figure shown in column {1} if the NI Category is one of the following: A, B, J, R, T, Q", employeeColumn, totalColumn),
                        EmployeeDescription,
                        "sgc1024");
                }
            }
        }

        /// <summary>
        /// Before UAP the total contribution is column 1d.
        /// </summary>
        private void ValidateNIC1dPreUAP(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            ValidateNICTotalContribution(nic, p14, validationResults, "1d");
        }

        /// <summary>
        /// The range check here excludes the minimum, so a negative total never gets sgc1025, only
        /// the category rule below. The two rules are exclusive: a row that gets sgc1022 (total
        /// below share) is not also tested for a negative total. Example: Tab "C", Both -1.00 gives
        /// sgc1030, because C is only in the second list; Both 0.00 passes.
        /// </summary>
        private void ValidateNICTotalContribution(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults, string column)
        {
            if (nic.Both != null)
            {
                this.ValidateNICIsWithinRange(nic.Both.Value, column, "total contribution", p14, MaxNICBoth, validationResults, false);
                if (NICTabInCategories(nic.Tab, "A B J R T Q") && nic.Emp != null && nic.Both.Value < nic.Emp.Value)
                {
                    validationResults.AddError(
                        string.Format("The total contribution shown in column {0} of the P11 must be greater than or equal to the figure shown in column 1e if the NI Category is one of the following: A, B, J, R, T, Q", column),
                        EmployeeDescription,
                        "sgc1022");
                }
                else if (NICTabInCategories(nic.Tab, "A B C J Q R T W") && nic.Both.Value < 0.00m)
                {
                    validationResults.AddError(
                        string.Format("The total contribution shown in column {0} of the P11 must be greater than zero if the NI Category is one of the following: A, B, C, J, Q, R, T, W", column),
                        EmployeeDescription,
                        "sgc1030");
                }
            }
        }

        /// <summary>
        /// Needs a non-null Earn on the row. Unlike the later 1b and 1c checks, this rule does not
        /// look at the aggregation flag. Example: ETtoUEL 0.00 with Tab "D" and Both 0.33 gives
        /// sgc1020, but Both 0.32 gives no error because the test is strictly greater.
        /// </summary>
        private void ValidateNIC1cPreUAP(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            if (nic.Earn.ETtoUEL != null)
            {
                this.ValidateNICIsWithinRange(nic.Earn.ETtoUEL.Value, "1c", "earnings figure", p14, MaxNICLevel, validationResults);
                if (nic.Earn.ETtoUEL.Value == 0.00m && NICTabInCategories(nic.Tab, "A D E F G H J K L N O Q R S V") && nic.Both != null && nic.Both.Value > 0.32m)
                {
                    validationResults.AddError(
                        "The earnings figure shown in column 1c of the P11 must be greater than zero if the figure shown in column 1d is greater than 32p and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                        EmployeeDescription,
                        "sgc1020");
                }
            }
        }

        /// <summary>
        /// From 2010 on, the employee share moves to column 1f and is compared with the total in
        /// 1e.
        /// </summary>
        private void ValidateNIC1f(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            this.ValidateNICEmployeeContribution(nic, p14, validationResults, "1f", "1e");
        }

        /// <summary>
        /// From 2010 on, the total contribution is column 1e.
        /// </summary>
        private void ValidateNIC1e(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            ValidateNICTotalContribution(nic, p14, validationResults, "1e");
        }

        /// <summary>
        /// Column 1d (UAP to UEL) is only range-checked; it has no zero-earnings rule of its own.
        /// </summary>
        private void ValidateNIC1d(P35P14.P14NICs nic, P35P14.P14 p14, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            if (nic.Earn.UAPtoUEL != null)
            {
                this.ValidateNICIsWithinRange(nic.Earn.UAPtoUEL.Value, "1d", "earnings figure", p14, MaxNICLevel, validationResults);
            }
        }

        /// <summary>
        /// For 2010 and 2011. When 1c is zero and there is no aggregation, only the first matching
        /// condition adds an error. Example: ETtoUAP 0.00, Both 0.10, Emp 0.20 with Tab "A": the
        /// total is not above 0.32, the share is above 0.16, so sgc1021 is added and the 1d test is
        /// not reached.
        /// </summary>
        private void ValidateNIC1c(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            var earn = nic.Earn.ETtoUAP;
            if (earn != null)
            {
                this.ValidateNICIsWithinRange(earn.Value, "1c", "earnings figure", p14, MaxNICLevel, validationResults);
                if (!isAggregation && earn.Value == 0.00m && NICTabInCategories(nic.Tab, "A D E F G H J K L N O Q R S V"))
                {
                    if (nic.Both != null && nic.Both.Value > 0.32m)
                    {
                        validationResults.AddError(
                            "The earnings figure shown in column 1c of the P11 must be greater than zero if the figure shown in column 1e is greater than 32p and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1020");
                    }
                    else if (nic.Emp != null && nic.Emp.Value > 0.16m)
                    {
                        validationResults.AddError(
                            "The total contribution shown in column 1c of the P11 must be greater than zero if the figure shown in column 1f is greater than 16p and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1021");
                    }
                    else if (nic.Earn.UAPtoUEL != null && nic.Earn.UAPtoUEL.Value > 0.00m)
                    {
                        validationResults.AddError(
                            "The total contribution shown in column 1c of the P11 must be greater than zero if the figure shown in column 1d is greater than 0 and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1021");
                    }
                }
            }
        }

        /// <summary>
        /// After 2011 column 1c is PT to UAP, and there is no test on the total; only an employee
        /// share above 16p, or then a positive 1d, makes a zero 1c an error, each with sgc1021.
        /// </summary>
        private void ValidateNIC1c_Post2011(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            var earn = nic.Earn.PTtoUAP;
            if (earn != null)
            {
                this.ValidateNICIsWithinRange(earn.Value, "1c", "earnings figure", p14, MaxNICLevel, validationResults);
                if (!isAggregation && earn.Value == 0.00m && NICTabInCategories(nic.Tab, "A D E F G H J K L N O Q R S V"))
                {
                    if (nic.Emp != null && nic.Emp.Value > 0.16m)
                    {
                        validationResults.AddError(
                            "The total contribution shown in column 1c of the P11 must be greater than zero if the figure shown in column 1f is greater than 16p and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1021");
                    }
                    else if (nic.Earn.UAPtoUEL != null && nic.Earn.UAPtoUEL.Value > 0.00m)
                    {
                        validationResults.AddError(
                            "The total contribution shown in column 1c of the P11 must be greater than zero if the figure shown in column 1d is greater than 0 and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1021");
                    }
                }
            }
        }

        /// <summary>
        /// Either ETtoUAP or ETtoUEL may show the 1c earnings, so a positive value in either band
        /// makes a zero 1b an error when there is no aggregation and the category is in the list.
        /// </summary>
        private void ValidateNIC1b(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            var lel = nic.Earn.LELtoET;
            if (lel != null)
            {
                this.ValidateNICIsWithinRange(lel.Value, "1b", "earnings figure", p14, MaxNICLevel, validationResults);
                if (!isAggregation && lel.Value == 0.00m && NICTabInCategories(nic.Tab, "A D E F G H J K L N O Q R S V"))
                {
                    if ((nic.Earn.ETtoUAP != null && nic.Earn.ETtoUAP.Value > 0.00m) || (nic.Earn.ETtoUEL != null && nic.Earn.ETtoUEL.Value > 0.00m))
                    {
                        validationResults.AddError(
                            "The earnings figure shown in column 1b of the P11 must be greater than zero if the figure shown in column 1c is greater than zero and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1019");
                    }
                }
            }
        }

        /// <summary>
        /// LELtoPT is read through the same type as LELtoET, and only the PT to UAP band is
        /// compared, since from 2012 on 1c holds no ET-based value.
        /// </summary>
        private void ValidateNIC1b_Post2011(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            P35P14.P14NICsEarnLELtoET lel = nic.Earn.LELtoPT;
            if (lel != null)
            {
                this.ValidateNICIsWithinRange(lel.Value, "1b", "earnings figure", p14, MaxNICLevel, validationResults);
                if (!isAggregation && lel.Value == 0.00m && NICTabInCategories(nic.Tab, "A D E F G H J K L N O Q R S V"))
                {
                    if (nic.Earn.PTtoUAP != null && nic.Earn.PTtoUAP.Value > 0.00m)
                    {
                        validationResults.AddError(
                            "The earnings figure shown in column 1b of the P11 must be greater than zero if the figure shown in column 1c is greater than zero and the NI Category is one of the following: A, D, E, F, G, H, J, K, L, N, O, Q, R, S, V",
                            EmployeeDescription,
                            "sgc1019");
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every tax year. Its category list is shorter than the one the other earnings
        /// rules use (it has no E, G, K or O), so for those categories a zero 1a is accepted.
        /// </summary>
        private void ValidateNIC1a(P35P14.P14NICs nic, P35P14.P14 p14, bool isAggregation, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            if (nic.Earn.AtLEL != null)
            {
                this.ValidateNICIsWithinRange(nic.Earn.AtLEL.Value, "1a", "earnings figure", p14, MaxNICLevel, validationResults);
                if (!isAggregation && nic.Earn.AtLEL.Value == 0.00m && NICTabInCategories(nic.Tab, "A D F H J L N Q R S V"))
                {
                    validationResults.AddError(
                        "The earnings figure shown in column 1a of the P11 must not be zero if the NI Category is one of the following: A, D, F, H, J, L, N, Q, R, S, V",
                        EmployeeDescription,
                        "sgc1018");
                }
            }
        }

        /// <summary>
        /// Null, empty or a single space never matches. Otherwise the tab is trimmed and
        /// upper-cased, then found by a substring test on the space-separated list. Example: " j"
        /// becomes "J" and matches "A B J R T Q".
        /// </summary>
        private static bool NICTabInCategories(string tab, string categories)
        {
            if (string.IsNullOrEmpty(tab) || (tab == " "))
            {
                return false;
            }
            var categoryTab = tab.Trim().ToUpperInvariant();
            return categories.Contains(categoryTab);
        }

        /// <summary>
        /// Both tests run on their own, though with a positive maxValue at most one can fire.
        /// Example: an earnings value of 100000.00 against MaxNICLevel gives sgc1026 with a message
        /// quoting £99999.00, followed by the correction sentence and the support text.
        /// </summary>
        private void ValidateNICIsWithinRange(decimal value, string column, string description, P35P14.P14 p14, decimal maxValue, ESubs.Model.Interfaces.IValidationResults validationResults, bool includeMin)
        {
            if (includeMin && value < 0.00m)
            {
                string message = string.Format("The {0} shown in column {1} of the P11 is a negative value.", description, column);
                message += " Please correct the employee's NIC year to date figures before you continue.";
                message += ContactSupportMessage;
                validationResults.AddError(message, EmployeeDescription, "sgc1025");
            }

            if (value > maxValue)
            {
                string message = string.Format("The {0} shown in column {1} of the P11 exceeds the maximum permissible value of £{2}.", description, column, maxValue);
                message += " Please correct the employee's NIC year to date figures before you continue.";
                message += ContactSupportMessage;
                validationResults.AddError(message, EmployeeDescription, "sgc1026");
            }
        }

        /// <summary>
        /// Defaults to including the minimum; only the total-contribution check passes false.
        /// </summary>
        private void ValidateNICIsWithinRange(decimal value, string column, string description, P35P14.P14 p14, decimal maxValue, ESubs.Model.Interfaces.IValidationResults validationResults)
        {
            this.ValidateNICIsWithinRange(value, column, description, p14, maxValue, validationResults, true);
        }
    }
}
