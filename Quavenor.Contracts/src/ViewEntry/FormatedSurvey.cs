using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 问卷调查
    /// </summary>
    public class FormatedSurvey
    {
        /// <summary>
        /// 问卷ID
        /// </summary>
        public int id;
        /// <summary>
        /// 标题
        /// </summary>
        public string title;
        /// <summary>
        /// 调查问卷的XML
        /// </summary>
        public string questionnaire;
    }

    /// <summary>
    /// 问卷调查结果
    /// </summary>
    public class FormatedSurveyResult
    {
        /// <summary>
        /// 问卷ID
        /// </summary>
        public int surveyId;
        /// <summary>
        /// 姓名
        /// </summary>
        public string personName;
        /// <summary>
        /// 电话
        /// </summary>
        public string personPhone;
        /// <summary>
        /// 调查结果
        /// </summary>
        public string result;
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> createTime;
    }
}
