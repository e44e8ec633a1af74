/*
 * Bundles one P35 record, the P14 records (an empty list at construction) and the part totals.
 * P35Data and P14PartData start null.
 */
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    public class P35P14Data
    {
        public P35P14Data()
        {
            P14Data = new List<P14Data>();
        }

        public P35Data P35Data { get; set; }
        public List<P14Data> P14Data { get; set; }
        public P14PartData P14PartData { get; set; }
    }
}
