/*
 * Adds the page-callable methods that open the answer-card and marking forms, and the registration
 * of the top-bar buttons. Each page call is queued onto the owner's UI thread, and the new form is
 * shown owned by the main form. AddModules runs from the main form's constructor, so every button
 * exists there but stays hidden until login.
 */
using System;
using FENVELOR.Assignment;
using FENVELOR.Examination;
using FENVELOR.Resource;
using FENVELOR.Scan;
using FENVELOR.SchemeHandler;
using FENVELOR.SelfCenter;
using FENVELOR.Utility;
using FENVELOR.Wrong;

namespace FENVELOR
{
    /// <summary>
    /// 主窗体的功能窗体
    /// </summary>
    public partial class FrmMain
    {
        public partial class JSInteractionObj
        {
            /// <summary>
            /// 制作答题卡
            /// </summary>
            public void dxCreateCard(string examID)
            {
                // BeginInvoke queues the form creation on the UI thread and returns at once, so
                // the page call does not wait for the form to open.
                m_Owner.BeginInvoke(new Action(() => new FrmExamCreatCard { examID = examID }.Show(m_Owner)));
            }

            /// <summary>
            /// 阅卷（examinationCorrect）或考试数据（examinationData）
            /// </summary>
            public void dxMarking(string pageName, string jsonParam)
            {
                m_Owner.BeginInvoke(new Action(() => new FrmMarking { PageName = pageName, JsonParam = jsonParam }.Show(m_Owner)));
            }
        }

        private MonitorScanImage _monitorScanImage;

        partial void AddModules()
        {
            // Buttons are appended to a flow panel in this order; the four passing true always
            // appear after login, and the rest follow Global.FixedInfo flags.
            AddModule<FrmScan>("扫描", true);
            AddModule<FrmResource>("资源", Global.FixedInfo.ShowResource);
            AddModule<FrmAssignment>("作业", Global.FixedInfo.ShowAssignment);
            AddModule<FrmWrong>("错题", true);
            // These two buttons load a page in the main browser instead of opening a module form.
            AddButton("组卷", Global.FixedInfo.ShowExam, () => LoadPage(SchemeUrl.Url_exam_cloudquestion));
            AddButton("考试", Global.FixedInfo.ShowExamination, () => LoadPage(SchemeUrl.Url_examinationStore_list));
            AddModule<FrmSelfCenter>("个人中心", true);
            AddModule<FrmSelfVideo>("帮助", true);
            // 扫描鼠标的图片由扫描窗体接收
            _monitorScanImage = new MonitorScanImage();
        }
    }
}
