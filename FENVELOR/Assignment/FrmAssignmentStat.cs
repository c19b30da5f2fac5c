/*
 * Reuses the assignment preview form with its own title and page, swapping in a bridge that can
 * also return mAssignmentType.
 */
namespace FENVELOR.Assignment
{
    /// <summary>
    /// 作业解析：预览作业的窗体，页面另可取作业类型
    /// </summary>
    public class FrmAssignmentStat : FrmAssignmentView
    {
        /// <summary>
        /// 2历史，3归档
        /// </summary>
        public string mAssignmentType;

        public FrmAssignmentStat() : base("作业解析", SchemeHandler.SchemeUrl.Url_assignment_stat)
        {
        }

        protected override JSInteractionObj CreateInteraction()
        {
            return new StatInteractionObj();
        }

        public class StatInteractionObj : JSInteractionObj
        {
            public string dxGetAssignmentType()
            {
                // The cast holds because CreateInteraction hands this bridge only to
                // FrmAssignmentStat, which Load then stores as its owner.
                return ((FrmAssignmentStat)m_Owner).mAssignmentType;
            }
        }
    }
}
