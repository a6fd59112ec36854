/*
 * Holds OSS-related data shapes and image-resize suffixes. AliSTSToken and AliOssPolicy are plain
 * property bags with no behavior. OssImage supplies fixed query strings that are appended to an
 * image URL so the OSS service returns a square thumbnail.
 */
namespace ObmeVex.Application.WCF.Entity.AliOss
{
    public class AliSTSToken
    {
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string SecurityToken { get; set; }
        public string Expiration { get; set; }
    }

    /// <summary>
    /// Each suffix asks OSS to resize with m_fill, which scales and crops to exactly w by h pixels;
    /// for example, i150 yields a 150 by 150 image.
    /// </summary>
    public static class OssImage
    {
        public static readonly string i50 = "?x-oss-process=image/resize,m_fill,w_50,h_50";
        public static readonly string i150 = "?x-oss-process=image/resize,m_fill,w_150,h_150";
        public static readonly string i300 = "?x-oss-process=image/resize,m_fill,w_300,h_300";
        public static readonly string i500 = "?x-oss-process=image/resize,m_fill,w_500,h_500";
        public static readonly string i1000 = "?x-oss-process=image/resize,m_fill,w_1000,h_1000";
        public static readonly string i2000 = "?x-oss-process=image/resize,m_fill,w_2000,h_2000";


        /// <summary>
        /// Maps a device number to a suffix. Only 6 picks the 500 by 500 i500. Cases 0 to 5, and
        /// any other value including negatives, fall through to i300.
        /// </summary>
        public static string GetOssImageByDevice(int device)
        {
            switch(device)
            {
                case 0:
                    return OssImage.i300;
                case 1:
                    return OssImage.i300;
                case 2:
                    return OssImage.i300;
                case 3:
                    return OssImage.i300;
                case 4:
                    return OssImage.i300;
                case 5:
                    return OssImage.i300;
                case 6:
                    return OssImage.i500;
                default:
                    return OssImage.i300;
            }
        }
    }

    public class AliOssPolicy
    {
        public string AccessKeyId { get; set; }
        public string Policy { get; set; }
        public string Signature { get; set; }
        public string RequestUri { get; set; }
        
        public string Key { get; set; }

        public string OldFileName { get; set; }
    }
}
