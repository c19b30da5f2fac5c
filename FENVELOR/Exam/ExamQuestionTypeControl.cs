/*
 * Shows one question type as a label with its name, count and percentage, next to a right-docked
 * delete link that raises OnClickedDel with that same type object.
 */
using System;
using System.Windows.Forms;
using FENVELOR.Entity;

namespace FENVELOR.Exam
{
    /// <summary>
    /// 作业篮中的一种题型：名称、题数与所占比例，点“删除”清空该题型
    /// </summary>
    public class ExamQuestionTypeControl : UserControl
    {
        public event Action<QuestionTypeEntity> OnClickedDel;

        public ExamQuestionTypeControl(QuestionTypeEntity questionType, int total)
        {
            LinkLabel lnkDel = new LinkLabel { Text = "删除", Dock = DockStyle.Right, AutoSize = true };
            lnkDel.LinkClicked += (s, e) => OnClickedDel?.Invoke(questionType);
            // The percentage is integer and truncated, so 3 of 7 questions gives 300 / 7 = 42; a
            // total of zero shows 0 instead of dividing by zero.
            Controls.Add(new Label { Text = string.Format("{0}  {1}题  {2}%", questionType.Name, questionType.Count, total == 0 ? 0 : questionType.Count * 100 / total), Dock = DockStyle.Fill });
            Controls.Add(lnkDel);
        }
    }
}
