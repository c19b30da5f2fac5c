/*
 * Groups Huawei object storage settings, almost all as plain strings. For each of twelve areas,
 * from Carousel to Upgrade, there is a Pre* value and a matching Bucket* value. After those come
 * the endpoint, a default bucket, two key pairs, and a temporary key pair with its token and
 * expiry.
 */
using System;


/// <summary>
/// 华为储存实体
/// </summary>
namespace FENVELOR.Entity
{
    public class HWStorageInfo
    {

        /// <summary>
        /// Each Pre* property has a Bucket* counterpart for the same area below it, for example
        /// PreShop and BucketShop.
        /// </summary>
        public string PreCarousel { set; get; }
        public string PreSchool { set; get; }
        public string PreUser { set; get; }
        public string PreReference { set; get; }
        public string PreMicroLecture { set; get; }
        public string PreShop { set; get; }
        public string PreGoods { set; get; }
        public string PreAgent { set; get; }
        public string PreThird { set; get; }
        public string PreCore { set; get; }
        public string PreWxapp { set; get; }
        public string PreUpgrade { set; get; }
        public string BucketCarousel { set; get; }
        public string BucketSchool { set; get; }
        public string BucketUser { set; get; }
        public string BucketReference { set; get; }
        public string BucketMicroLecture { set; get; }
        public string BucketShop { set; get; }
        public string BucketGoods { set; get; }
        public string BucketAgent { set; get; }
        public string BucketThird { set; get; }
        public string BucketCore { set; get; }
        public string BucketWxapp { set; get; }
        public string BucketUpgrade { set; get; }
        public string HWEndpoint { set; get; }
        public string HWBucket { set; get; }
        public string HWAKCode { set; get; }
        public string HWSKCode { set; get; }
        /// <summary>
        /// The HWTemp* members form one temporary credential set. Its expiry is kept both as text
        /// in HWTempExpires and as HWTempExpiresDT, and this class does nothing to keep the two in
        /// step.
        /// </summary>
        public string HWTempAK { set; get; }
        public string HWTempSK { set; get; }
        public string HWTempToken { set; get; }
        public string HWTempExpires { set; get; }
        public DateTime HWTempExpiresDT { set; get; }
        /// <summary>
        /// HWAK and HWSK are a separate pair from HWAKCode and HWSKCode; nothing here links them.
        /// </summary>
        public string HWAK { set; get; }
        public string HWSK { set; get; }
    }
}
