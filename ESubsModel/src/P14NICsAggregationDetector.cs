/*
 * Decides whether an array of P14 NIC entries counts as an aggregation, using their table letters
 * and which of their earnings boxes are zero. FindAggregationTabPairs stores every ordered pair of
 * entries whose letters match the fixed lookup in the shared _tabPairs list. IsAggregation then
 * tests each pair's zero pattern against the accepted patterns. The constructor's tax year turns
 * the check off before 2010 and chooses which fields supply boxes 1b and 1c.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model
{
    public class P14NICsAggregationDetector
    {
        private int SubmissionTaxYear { get; set; }

        public P14NICsAggregationDetector(int taxYear)
        {
            SubmissionTaxYear = taxYear;

            // Each key is a letter that can open a pair, and its list holds the letters that may
            // follow it. No list contains its own key, so an entry is never paired with itself.
            // Letters that are not keys, such as B or H, can only be the second member.
            _validTabLetters["A"] = new List<string> {"B", "D", "E", "F", "G", "H", "K", "N", "O", "R", "T"};
            _validTabLetters["D"] = new List<string> {"B", "E", "G", "H", "K", "N", "O", "R", "T"};
            _validTabLetters["E"] = new List<string> {"B", "F", "G", "H", "K", "N", "O", "R", "T"};
            _validTabLetters["F"] = new List<string> {"B", "D", "G", "H", "K", "N", "O", "R", "T"};
            _validTabLetters["G"] = new List<string> {"B", "K", "N", "R", "T"};
            _validTabLetters["J"] = new List<string> {"Q", "L", "S", "V"};
            _validTabLetters["Q"] = new List<string> {"L", "S", "V"};
            _validTabLetters["L"] = new List<string> {"S", "V"};
            _validTabLetters["N"] = new List<string> {"H", "B", "T"};
            _validTabLetters["O"] = new List<string> {"B", "G", "K", "T"};
            _validTabLetters["R"] = new List<string> {"B", "H", "N", "T"};
            _validTabLetters["S"] = new List<string> {"V"};
            _validTabLetters["T"] = new List<string> {"B"};

            // Each row is a six-flag zero pattern: boxes 1a, 1b and 1c of the first entry, then
            // the same three boxes of the second. For example, the first row accepts a first entry
            // with all three boxes non-zero and a second entry whose 1a and 1b are zero and whose
            // 1c is not.
            _validFormats.Add(new List<bool> { false, false, false, true, true, false });
            _validFormats.Add(new List<bool> { false, false, true, true, false, false });
            _validFormats.Add(new List<bool> { false, false, true, true, false, true });
            _validFormats.Add(new List<bool> { false, true, true, true, false, false });
            _validFormats.Add(new List<bool> { false, true, true, true, false, true });
            _validFormats.Add(new List<bool> { false, false, true, true, true, false });
            _validFormats.Add(new List<bool> { false, false, false, true, false, true });
            _validFormats.Add(new List<bool> { false, false, false, true, false, false });
            _validFormats.Add(new List<bool> { false, false, false, false, true, false });
            _validFormats.Add(new List<bool> { false, false, false, true, true, true });
        }

        public bool IsAggregation(P35P14.P14NICs[] nics)
        {
            // Tax years before 2010 never count as aggregations, and the entries are not
            // inspected.
            if (SubmissionTaxYear < 2010)
            {
                return false;
            }

            // IsAggregation reads _tabPairs just rebuilt from these same entries, and the first
            // pair that matches an accepted pattern ends the search.
            if (FindAggregationTabPairs(nics))
            {
                foreach (var pair in _tabPairs)
                {
                    if (ContainsAggregationContributionFormat(pair.First, pair.Second))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool FindAggregationTabPairs(P35P14.P14NICs[] nics)
        {
            // Clearing first stops pairs from an earlier array reaching this result, including
            // when the early return below fires.
            _tabPairs.Clear();

            if (nics.Length < 2)
            {
                return false;
            }

            // Every entry is tested against every entry, so each duplicate letter gives its own
            // pair. With tabs A, D and B the pairs are (A,D), (A,B) and (D,B).
            for (int i = 0; i < nics.Length; i++)
            {
                var nic = nics[i];
                var tabLetter = nic.Tab;
                // A null Tab makes ContainsKey throw ArgumentNullException.
                if (_validTabLetters.ContainsKey(tabLetter))
                {
                    var validOppositeTabLetters = _validTabLetters[tabLetter];
                    for (int j = 0; j < nics.Length; j++)
                    {
                        var otherNic = nics[j];
                        if (validOppositeTabLetters.Contains(otherNic.Tab))
                        {
                            _tabPairs.Add(new CandidatePair(nic, otherNic));
                        }
                    }
                }
            }

            return _tabPairs.Count > 0;
        }

        public bool ContainsAggregationContributionFormat(P35P14.P14NICs nic1, P35P14.P14NICs nic2)
        {
            var nic1Box1a = nic1.Earn.AtLEL.Value;
            var nic1Box1b = Getbox1b(nic1);
            var nic1Box1c = Getbox1c(nic1);

            var nic2Box1a = nic2.Earn.AtLEL.Value;
            var nic2Box1b = Getbox1b(nic2);
            var nic2Box1c = Getbox1c(nic2);

            var format1 = new List<bool>
                {
                    // Aggregation records
                    nic1Box1a == 0.00m,
                    nic1Box1b == 0.00m,
                    nic1Box1c == 0.00m,
                    // Shared earnings records
                    nic2Box1a == 0.00m,
                    nic2Box1b == 0.00m,
                    nic2Box1c == 0.00m
                };
            // The patterns treat the first entry as the aggregated one, so the same values are
            // tried again with the entries swapped. As a result, the order within a pair never
            // changes the answer.
            if (ValidAggregationFormat(format1))
            {
                return true;
            }

            var format2 = new List<bool>
                          {
                              // Aggregation records
                              nic2Box1a == 0.00m,
                              nic2Box1b == 0.00m,
                              nic2Box1c == 0.00m,
                              // Shared earnings records
                              nic1Box1a == 0.00m,
                              nic1Box1b == 0.00m,
                              nic1Box1c == 0.00m
                          };
            if (ValidAggregationFormat(format2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the pattern equals any accepted row element by element; rows of a
        /// different length are skipped.
        /// </summary>
        private bool ValidAggregationFormat(List<bool> format)
        {
            foreach (var tmp in _validFormats)
            {
                if (format.Count == tmp.Count)
                {
                    var matching = true;
                    for (int j = 0; j < format.Count && matching; j++)
                    {
                        if (format[j] != tmp[j])
                        {
                            matching = false;
                            break;
                        }
                    }
                    if (matching)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private decimal Getbox1b(P35P14.P14NICs nic)
        {
            // Up to 2011 box 1b reads LELtoET, and from 2012 it reads LELtoPT; box 1c below splits
            // the same way.
            if (SubmissionTaxYear <= 2011) return nic.Earn.LELtoET.Value;

            return nic.Earn.LELtoPT.Value;
        }

        private decimal Getbox1c(P35P14.P14NICs nic)
        {
            if (SubmissionTaxYear <= 2011) return nic.Earn.ETtoUAP.Value;

            return nic.Earn.PTtoUAP.Value;
        }


        private readonly Dictionary<string, List<string>> _validTabLetters =
            new Dictionary<string, List<string>>();

        private readonly List<List<bool>> _validFormats = new List<List<bool>>();

        /// <summary>
        /// FindAggregationTabPairs fills this list and IsAggregation reads it, so one instance
        /// should not serve overlapping calls.
        /// </summary>
        private readonly List<CandidatePair> _tabPairs = new List<CandidatePair>();

        private class CandidatePair
        {
            public CandidatePair(P35P14.P14NICs first, P35P14.P14NICs second)
            {
                this.First = first;
                this.Second = second;
            }

            public P35P14.P14NICs First { get; private set; }
            public P35P14.P14NICs Second { get; private set; }
        }
    }
}
