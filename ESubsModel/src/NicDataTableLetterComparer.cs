using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Treats two NIC rows as the same when they carry the same NI table letter, whatever their
    /// amounts.
    /// </summary>
    public class NicDataTableLetterComparer : IEqualityComparer<NicData>
    {
        public bool Equals(NicData x, NicData y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return x.TableLetter == y.TableLetter;
        }

        public int GetHashCode(NicData obj)
        {
            return obj == null ? 0 : obj.TableLetter.GetHashCode();
        }
    }
}
