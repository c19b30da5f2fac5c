/*
 * Carries a scan ID, a flag, a found result, remarks and a list of third_question items; every
 * member is virtual.
 */
using System.Collections.Generic;

namespace FENVELOR.Entity
{
   public class DepthInput
    {
        public virtual string ScanID { get; set; }

        public virtual string ThirdFlag { get; set; }

        public virtual bool Found { get; set; }

        public virtual string Remarks { get; set; }

        public virtual List<third_question> Questions { get; set; }
    }
}
