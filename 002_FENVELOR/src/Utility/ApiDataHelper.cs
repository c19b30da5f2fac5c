using FENVELOR.Entity;
using RestSharp;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 服务器数据接口
    /// </summary>
    public static class ApiDataHelper
    {
        /// <summary>
        /// 更新答题卡的页数
        /// </summary>
        /// <param name="examId">考试ID</param>
        /// <param name="pageCount">答题卡页数</param>
        /// <param name="err">失败时服务器的说明</param>
        public static bool UpdateCardPages(string examId, string pageCount, out string err)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Exam_UpdateCardPages, Method.POST);
            request.AddParameter("ExamID", examId);
            request.AddParameter("Pages", pageCount);
            BaseEntity<object> result = RestHelper.Instance.Execute<BaseEntity<object>>(request);
            err = result.OutputMessage;
            return result.IsSuccess;
        }

        /// <summary>
        /// 记录一次云资源的使用（查看、下载）
        /// </summary>
        public static bool UpdateCloudResourceUse(ResourceUseDto useDto)
        {
            return UpdateResourceUse(FENVELOR.Resources.Resources.Resource_UpdateCloudResourceUse, useDto);
        }

        /// <summary>
        /// 记录一次校内资源的使用（查看、下载）
        /// </summary>
        public static bool UpdateSchoolResourceUse(ResourceUseDto useDto)
        {
            return UpdateResourceUse(FENVELOR.Resources.Resources.Resource_UpdateSchoolResourceUse, useDto);
        }

        private static bool UpdateResourceUse(string path, ResourceUseDto useDto)
        {
            RestRequest request = new RestRequest(path, Method.POST);
            request.AddJsonBody(useDto);
            return RestHelper.Instance.Execute<BaseEntity<object>>(request).IsSuccess;
        }
    }
}
