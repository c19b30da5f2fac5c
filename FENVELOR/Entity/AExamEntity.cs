/*
 * Carries a page count, a page-size string, and a binding line held both as an int and as a bool.
 */
namespace FENVELOR.Entity
{
    public class AExamEntity
    {
        public virtual int Pages { get; set; }
        public virtual string PageSize { get; set; }
        public virtual int BindingLineUsed { get; set; }
        public virtual bool BindingLine { get; set; }
    }
}
