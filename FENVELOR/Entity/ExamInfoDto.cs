/*
 * Extends e_exam with a page count, page size text, a binding-line value and an error count.
 */
namespace FENVELOR.Entity
{
    public class ExamInfoDto : e_exam
    {
        public virtual int Pages { get; set; }
        public virtual string PageSize { get; set; }
        public virtual int BindingLineUsed { get; set; }
        public int ErrorCount { set; get; }
    }
}
