/*
 * Checks one employee's P14 record field by field and reports each problem to an
 * IValidationResults sink as an error or a warning with a code, tagged with a description built
 * from the employee's name. Some checks also rewrite the record: a missing date of birth gets a
 * default, an invalid NI number and an empty works number are cleared to null, and address lines
 * are rebuilt through AddressBuilder. NIC checks go to the injected IP14NICsValidator, and the tax
 * year given to the constructor decides which statutory payment figures are checked.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P14Validator
    {
        /// <summary>
        /// Set once at construction; years above 2011 check OSPP and ASPP, and earlier years check
        /// SPP instead.
        /// </summary>
        private int SubmissionTaxYear { get; set; }
        public P14Validator(int submissiontaxYear, IP14NICsValidator nicsValidator)
        {
            SubmissionTaxYear = submissiontaxYear;
            _nicsValidator = nicsValidator;
        }

        
        /// <summary>
        /// A null record is ignored and adds nothing. Otherwise every check runs, so one call can
        /// add several errors and warnings, and the record may come back altered.
        /// </summary>
        public void Validate(P35P14.P14 p14, IValidationResults validationResults)
        {
            if (p14 != null)
            {
                ValidateDateOfBirth(p14, validationResults);
                ValidateNINumber(p14, validationResults);
                ValidateAddress(p14);
                ValidateWorksNumber(p14, validationResults);
                ValidateNICs(p14, validationResults);
                ValidateStatutoryPayment(p14, validationResults);
                ValidateTaxFigures(p14, validationResults);
            }
        }

        private static void ValidateTaxFigures(P35P14.P14 p14, IValidationResults validationResults)
        {
            if (p14.PayAndTax != null)
            {
                var prevEmp = p14.PayAndTax.PrevEmp;
                if (prevEmp != null)
                {
                    if (prevEmp.TaxablePay != null)
                    {
                        ValidateTaxFigure(prevEmp.TaxablePay.Value, "Taxable Pay in previous employment", "Tax", p14, validationResults);
                    }
                    if (prevEmp.Tax != null)
                    {
                        ValidateTaxFigure(prevEmp.Tax.Value, "Tax Paid in previous employment figure", "Tax", p14, validationResults);
                    }
                }

                var thisEmp = p14.PayAndTax.ThisEmp;
                if (thisEmp != null)
                {
                    if (thisEmp.TaxablePay != null)
                    {
                        ValidateTaxFigure(thisEmp.TaxablePay.Value, "Taxable Pay in this employment", "Tax", p14, validationResults);
                    }
                    if (thisEmp.TaxCredit != null)
                    {
                        ValidateTaxFigure(thisEmp.TaxCredit.Value, "Tax Credits figure", "Statutory Payments", p14, validationResults);
                    }
                    if (thisEmp.Tax != null)
                    {
                        // A negative figure here is accepted only while its size does not exceed
                        // the previous employment's tax. Example: previous tax 300 and this tax
                        // -400 gives 400 > 300, an error naming the previous figure; this tax -250
                        // passes. With no previous tax figure, a negative value raises nothing.
                        if (thisEmp.Tax.Value < 0)
                        {
                            if (prevEmp != null && prevEmp.Tax != null && -thisEmp.Tax.Value > prevEmp.Tax.Value)
                            {
                                validationResults.AddError(string.Format("The Tax Paid in this employment figure exceeds the maximum permissible value of £{0}. Please correct the employee's Tax year to date figures before you continue.", prevEmp.Tax.Value), GetEmployeeDescription(p14), "sgc1008");
                            }
                        }
                    }
                }
            }
        }

        private static void ValidateTaxFigure(decimal tax, string location, string taxType, P35P14.P14 p14, IValidationResults validationResults)
        {
            // Only strictly negative values are reported; zero passes. The taxType text fills the
            // second slot of the message, and these errors share code sgc1008 with the limit check
            // above.
            if (tax < 0)
            {
                // NOTE: ContactSupportMessage is appended to allow for the possibility of this validation failing after initial release
                validationResults.AddError(string.Format("The {0} figure is a negative value. Please correct the employee's {1} year to date figures before you continue.{2}", location, taxType, ContactSupportMessage),
                                           GetEmployeeDescription(p14), "sgc1008");
            }
        }

        /// <summary>
        /// Unlike the tax figures, these amounts are read without a null check, so each statutory
        /// payment structure has to be present.
        /// </summary>
        private void ValidateStatutoryPayment(P35P14.P14 p14, IValidationResults validationResults)
        {
            ValidateSxPIsNonNegative(p14, validationResults, p14.SMP.Value, "SMP");
            ValidateSxPIsNonNegative(p14, validationResults, p14.SSP.Value, "SSP");
            ValidateSxPIsNonNegative(p14, validationResults, p14.SAP.Value, "SAP");
            
            // Example: tax year 2011 checks SPP, while 2012 checks OSPP and ASPP; SMP, SSP and SAP
            // are checked in every year.
            if (SubmissionTaxYear > 2011)
            {
                ValidateSxPIsNonNegative(p14, validationResults, p14.OSPP.Value, "OSPP");
                ValidateSxPIsNonNegative(p14, validationResults, p14.ASPP.Value, "ASPP");
            }
            else
            {
                ValidateSxPIsNonNegative(p14, validationResults, p14.SPP.Value, "SPP");
            }
        }

        private static void ValidateSxPIsNonNegative(P35P14.P14 p14, IValidationResults validationResults, decimal value, string name)
        {
            // Zero passes. The name fills both slots, so SMP gives "The SMP figure is negative.
            // Please correct the employee's SMP information."
            if (value < 0)
            {
                validationResults.AddError(string.Format("The {0} figure is negative. Please correct the employee's {1} information.", name, name), GetEmployeeDescription(p14), "sgc1012");
            }
        }

        private void ValidateNICs(P35P14.P14 p14, IValidationResults validationResults)
        {
            // Passes the same employee description that the other checks use, so NIC results carry
            // the same tag.
            _nicsValidator.Validate(p14, validationResults, GetEmployeeDescription(p14));
        }

        private static void ValidateWorksNumber(P35P14.P14 p14, IValidationResults validationResults)
        {
            // Only an empty string counts as missing; a null works number is left alone and raises
            // no warning.
            if (p14.WkNo == string.Empty)
            {
                p14.WkNo = null;
                validationResults.AddWarning("The works number is missing. This field will not be included.", GetEmployeeDescription(p14), "sgc1006");
            }
        }

        private static void ValidateNINumber(P35P14.P14 p14, IValidationResults validationResults)
        {
            // An invalid number is reported and then cleared to null, so later steps see no NI
            // number.
            if (!IsValidNINO(p14.NINO))
            {
                validationResults.AddError("The National Insurance Number is invalid. Please correct the National Insurance Number before you continue.", GetEmployeeDescription(p14), "sgc1004");
                p14.NINO = null;
            }
        }

        private static string GetEmployeeDescription(P35P14.P14 employee)
        {
            // Without a Name, a generic unknown-employee description is used, so every message
            // still carries a tag.
            if (employee.Name != null)
            {
                return ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur);
            }
            return ValidationDescriptionBuilder.BuildUnknownEmployeeDescription();
        }

        private static bool IsValidNINO(string nino)
        {
            // Null counts as valid, so an absent number raises no error.
            if (nino == null) return true;

            // NINO grammar
            // NINO prefix 2 chars
            // NINO 6 numeric chars
            // NINO suffix 1 char
            const string validNINOPrefixes = ValidNINOPrefixes;
            const string validNINOSuffixes = "ABCD ";
            // Accepted shape: exactly nine characters, a two-letter prefix found in the prefix
            // list, no spaces in the first eight, a suffix of A, B, C, D or a space, and the third
            // to eighth characters parsing as an unsigned number. Because spaces are barred from
            // the prefix, a match in the space-separated list can only be a whole listed pair.
            // Example: "AB123456C" and "AB123456 " pass, and "AB12345C" fails on length.
            if (nino.Length == 9 &&
                validNINOPrefixes.Contains(nino.Substring(0, 2)) &&
                !nino.Substring(0, 8).Contains(" ") &&
                validNINOSuffixes.Contains(nino[8].ToString()) &&
                uint.TryParse(nino.Substring(2, 6), out uint _))
            {
                return true;
            }

            return false;
        }

        private static void ValidateDateOfBirth(P35P14.P14 p14, IValidationResults validationResults)
        {
            // A missing date is replaced with 1 January 1901 and marked specified, with a warning;
            // the early return skips the future-date check for that default.
            if (!p14.DOBSpecified)
            {
                p14.DOBSpecified = true;
                p14.DOB = new System.DateTime(1901, 1, 1);
                validationResults.AddWarning("The Date of Birth is missing. " +
                                             "If you do not enter a date, " +
                                             "this will be set to 01/01/1901.",
                                             GetEmployeeDescription(p14), "sgc1005");
                return;
            }

            // Only the date parts are compared, so a birth date of today passes and only a later
            // day is an error.
            if (p14.DOB.Date > DateCalculator.Now.Date)
            {
                validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", GetEmployeeDescription(p14), "sgc1033");
            }
        }

        private void ValidateAddress(P35P14.P14 p14)
        {
            // Records no results; it only rewrites the lines when both the address and its lines
            // are present.
            if (p14.Address != null)
            {
                if (p14.Address.Line != null)
                {
                    p14.Address.Line = AddressBuilder.Lines(p14.Address.Line, true);
                }
            }
        }

        /// <summary>
        /// Space-separated two-letter pairs, read through a local constant in IsValidNINO.
        /// </summary>
        public const string ValidNINOPrefixes = "AA AB AE AH AK AL AM AP AR AS AT AW AX AY AZ BA BB BE BH BK BL BM BT CA CB CE CH CK CL CR EA EB EE EH EK EL EM EP ER ES ET EW EX EY EZ GY HA HB HE HH HK HL HM HP HR HS HT HW HX HY HZ JA JB JC JE JG JH JJ JK JL JM JN JP JR JS JT JW JX JY JZ KA KB KE KH KK KL KM KP KR KS KT KW KX KY KZ LA LB LE LH LK LL LM LP LR LS LT LW LX LY LZ MA MW MX NA NB NE NH NL NM NP NR NS NW NX NY NZ OA OB OE OH OK OL OM OP OR OS OX PA PB PC PE PG PH PJ PK PL PM PN PP PR PS PT PW PX PY RA RB RE RH RK RM RP RR RS RT RW RX RY RZ SA SB SC SE SG SH SJ SK SL SM SN SP SR SS ST SW SX SY SZ TA TB TE TH TK TL TM TP TR TS TT TW TX TY TZ WA WB WE WK WL WM WP YA YB YE YH YK YL YM YP YR YS YT YW YX YY YZ ZA ZB ZE ZH ZK ZL ZM ZP ZR ZS ZT ZW ZX ZY";
        /// <summary>
        /// The leading space separates it from the sentence it is appended to in
        /// ValidateTaxFigure's message.
        /// </summary>
        public const string ContactSupportMessage = " If you require further assistance, please contact Payroll Support on 01632 960000 or via email on support@payroll-help.example.";
        /// <summary>
        /// Injected through the constructor and called once per validated record.
        /// </summary>
        private readonly IP14NICsValidator _nicsValidator;
    }
}
