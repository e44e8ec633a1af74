/*
 * Translates the internal NIC table letter enum into the EYU schema's letter enum by name, with no
 * other logic. Twenty-three letters have an explicit case, each mapped to the schema value of the
 * same letter. Any other value is logged as an error and sent as A. An unsupported letter
 * therefore does not stop the form from building, but it appears as A in the output.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public static class EYUTableLetterMapper
    {
        public static EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter Map(RTINicTableLetter2 tableLetter)
        {
            // Adding a letter to RTINicTableLetter2 needs a matching case here; without one, the
            // record falls into the default branch.
            switch (tableLetter)
            {
                case RTINicTableLetter2.A: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.A;
                case RTINicTableLetter2.B: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.B;
                case RTINicTableLetter2.C: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C;
                case RTINicTableLetter2.D: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.D;
                case RTINicTableLetter2.E: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.E;
                case RTINicTableLetter2.G: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.G;
                case RTINicTableLetter2.I: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.I;
                case RTINicTableLetter2.K: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.K;
                case RTINicTableLetter2.L: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.L;
                case RTINicTableLetter2.N: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.N;
                case RTINicTableLetter2.O: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.O;
                case RTINicTableLetter2.P: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.P;
                case RTINicTableLetter2.R: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.R;
                // The NI builders separately zero the amounts of S records, but the letter itself
                // is still written as S.
                case RTINicTableLetter2.S: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.S;
                case RTINicTableLetter2.F: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.F;
                case RTINicTableLetter2.H: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.H;
                case RTINicTableLetter2.J: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.J;
                case RTINicTableLetter2.M: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.M;
                case RTINicTableLetter2.Q: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.Q;
                case RTINicTableLetter2.U: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.U;
                case RTINicTableLetter2.V: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.V;
                case RTINicTableLetter2.W: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.W;
                case RTINicTableLetter2.X: return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X;
                default:
                    // ToString gives the enum member name, or the number when the value has no
                    // name, so the log shows which input was rejected.
                    Logger.Log(LogEntryType.Error, "Trying to map unsupported NIC table letter " + tableLetter.ToString());
                    // Falling back to A keeps the build going, and the record's amounts are
                    // written unchanged under A.
                    return EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.A;
            }
        }
    }
}
