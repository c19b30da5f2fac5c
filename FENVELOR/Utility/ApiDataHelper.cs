/*
 * Wraps the server's REST calls for answer-card pages, scan records, photo-search recognition and
 * resource-use counts. Each method builds a RestRequest whose path comes from the Resources string
 * table and runs it through the shared RestHelper.Instance. It returns either the deserialised
 * reply or its IsSuccess flag. The two recognition methods chain two calls: the image file is
 * first posted to a search service, and what it finds is then posted to a scan-record endpoint,
 * whose reply is what the caller gets.
 */
using FENVELOR.Entity;
using RestSharp;
using System.Collections.Generic;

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
            // err takes the server's OutputMessage whatever the outcome, so it can be read on
            // success too.
            err = result.OutputMessage;
            return result.IsSuccess;
        }

        /// <summary>
        /// 收藏扫描到我的扫描库
        /// </summary>
        public static bool ScanCreate(ScanEntity scan)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_Create, Method.POST);
            request.AddJsonBody(scan);
            BaseEntity<string> result = RestHelper.Instance.Execute<BaseEntity<string>>(request);
            // A null reply is treated as failure, so this returns false instead of reading
            // IsSuccess from nothing.
            return result != null && result.IsSuccess;
        }

        /// <summary>
        /// 扫描的深度识别结果（IsDepth 为 false 时尚未识别）；连不上服务器时为 null
        /// </summary>
        public static BaseEntity<ScanQuestions> GetThirdIDs(string scanId)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_GetThirdIDs, Method.GET);
            request.AddQueryParameter("ScanID", scanId);
            return RestHelper.Instance.Execute<BaseEntity<ScanQuestions>>(request);
        }

        /// <summary>
        /// 深度识别（拍照搜题）：搜索图片中的习题，结果存入扫描记录
        /// </summary>
        public static BaseEntity<ScanQuestions> getThirdData(string localJpg, string scanId)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_AftSearch, Method.POST);
            request.AddFile("image", localJpg);
            AftQuestion aft = RestHelper.Instance.Execute<AftQuestionEntity>(request, 60).question;
            Search_result found = aft.data.data.search_result;
            // Found is true only when is_figured_out equals 1; aft.msg goes into Remarks either
            // way, and ThirdFlag is set to "aft" for this search path.
            DepthInput input = new DepthInput { ScanID = scanId, ThirdFlag = "aft", Found = found.is_figured_out == 1, Remarks = aft.msg, Questions = new List<third_question>() };
            // When nothing was found, the record is still sent, with an empty Questions list.
            if (input.Found)
            {
                // At most one question is stored, taken from the single search_result, with
                // difficulty id and name read from its unified_label.
                input.Questions.Add(new third_question
                {
                    ThirdID = found.image_search_id,
                    Topic = found.@abstract,
                    Answer = found.answer_html_content,
                    Knowledge = found.knowledge_point,
                    LearningStageSubjectName = found.subject,
                    DifficaltID = found.unified_label.difficulty.id,
                    DifficaltName = found.unified_label.difficulty.name
                });
            }
            // The second call saves the built input to the scan record; its reply, not the search
            // reply, is returned.
            RestRequest depth = new RestRequest(FENVELOR.Resources.Resources.Scan_Depth, Method.POST);
            depth.AddJsonBody(input);
            return RestHelper.Instance.Execute<BaseEntity<ScanQuestions>>(depth);
        }

        /// <summary>
        /// 深度识别（题库搜题）：搜索图片中的习题，结果存入扫描记录
        /// </summary>
        public static BaseEntity<ScanQuestions> getBliData(string localJpg, string scanId)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_BoliSearch, Method.POST);
            request.AddFile("image", localJpg);
            BoliQuestionData boli = RestHelper.Instance.Execute<BoliQuestionData>(request, 60);
            RestRequest depth = new RestRequest(FENVELOR.Resources.Resources.Scan_DepthBli, Method.POST);
            // Here ScanID travels in the query string, whereas getThirdData puts it inside the
            // JSON body.
            depth.AddQueryParameter("ScanID", scanId);
            // A missing data or extra list is replaced by an empty list, so the body always
            // carries both arrays.
            depth.AddJsonBody(new AddBliQuestionsInput { Contents = boli.data ?? new List<string>(), Extra = boli.extra ?? new List<string>() });
            return RestHelper.Instance.Execute<BaseEntity<ScanQuestions>>(depth);
        }

        /// <summary>
        /// 深度识别出的一道习题
        /// </summary>
        public static BaseEntity<third_question> GetThirdQuestion(string id)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_GetThirdQuestion, Method.GET);
            request.AddQueryParameter("ID", id);
            return RestHelper.Instance.Execute<BaseEntity<third_question>>(request);
        }

        /// <summary>
        /// 扫描深度识别出的第一道习题的题干、答案与解析
        /// </summary>
        public static third_question GetThirdQuestionsTopic(string scanId)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Scan_GetThirdQuestionsTopic, Method.GET);
            request.AddQueryParameter("ScanID", scanId);
            // Unlike the other lookups, the reply is deserialised straight into third_question
            // rather than into a BaseEntity wrapper.
            return RestHelper.Instance.Execute<third_question>(request);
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

        /// <summary>
        /// Shared body of the cloud and school resource-use calls; only the endpoint path differs,
        /// and the reply's IsSuccess is the result.
        /// </summary>
        private static bool UpdateResourceUse(string path, ResourceUseDto useDto)
        {
            RestRequest request = new RestRequest(path, Method.POST);
            request.AddJsonBody(useDto);
            return RestHelper.Instance.Execute<BaseEntity<object>>(request).IsSuccess;
        }
    }
}
