/*
 * TeacherLoginInfo carries a user name, password, school and two option strings. TeacherLogin
 * carries a token, a TeacherEntity, int privilege ids, menu items and video settings, and repeats
 * the password, school and option fields. Autologin and SavePwd are strings, not bools, so both
 * sides must agree on their text values.
 */
using System.Collections.Generic;

namespace FENVELOR.Entity
{
    //登录信息实体类
    public class TeacherLoginInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SchoolID { get; set; }
        public string SchoolName { get; set; }
        public string Autologin { get; set; }
        public string SavePwd { get; set; }
    }
    //登录后的数据
    public class TeacherLogin
    {
        public string Token { set; get; }
        /// <summary>
        /// 教师信息
        /// </summary>
        public TeacherEntity Teacher { set; get; }
        /// <summary>
        /// Privilege is a list of int ids with no initializer, so it is null until it is set.
        /// </summary>
        public List<int> Privilege { set; get; }
        /// <summary>
        /// 菜单信息
        /// </summary>
        public List<MenuItem> Menu { set; get; }
        /// <summary>
        /// 演示视频是否显示
        /// </summary>
        public bool ShowVideo { set; get; }
        /// <summary>
        /// 视频的播放url
        /// </summary>
        public string VideoUrl { set; get; }
		/// <summary>
		/// 密码
		/// </summary>
        public string Password { get; set; }
		/// <summary>
		/// 学校ID
		/// </summary>
        public string SchoolID { get; set; }
		/// <summary>
		/// 学校名称
		/// </summary>
		public string SchoolName { get; set; }
		/// <summary>
		/// 是否自动登录
		/// </summary>
		public string Autologin { get; set; }
		/// <summary>
		/// 是否记住密码
		/// </summary>
		public string SavePwd { get; set; }
    }
    /// <summary>
    /// Each entry carries an ID and a PID string, and nothing here checks that a PID matches any
    /// ID.
    /// </summary>
    public class MenuItem
    {
        public string ID { set; get; }
        public string PID { set; get; }
        public int CategoryID { set; get; }
        public string Name { set; get; }
        public string URI { set; get; }
        public string IconName { set; get; }
        public string Description { set; get; }
    }
}
