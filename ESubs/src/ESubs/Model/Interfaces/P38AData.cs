using System;
using System.Collections.Generic;
using System.Linq;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Container for details serialisable for a P38A submission.
    /// </summary>
    public class P38AData
    {

        public P38AData()
        {
            EmployeeData = new List<P38AEmployeeData>();
        }

        public bool P46Held { get; set; }
        public List<P38AEmployeeData> EmployeeData { get; set; }        
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'Employee' element in a P38A submission.
    /// This element differs from the container <see cref="EmployeeData"/> used for P45, P14 and
    /// derived forms because the element order differs.
    /// </summary>
    public class P38AEmployeeData : EmployeeData
    {
        /// <summary>
        /// The schema requires 1 to 150 characters.
        /// </summary>
        public string JobTitle { get; set; } //is 'String 150' min length 1
        public double TotalPay { get; set; }
        public P38ASectionType1 P38ASection { get; set; }

        /// <summary>
        /// DateTime.MinValue means no leave date.
        /// </summary>
        public DateTime LeaveDate { get; set; }
    }
}
