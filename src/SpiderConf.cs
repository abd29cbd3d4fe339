/*
 * Describes one crawler: its names, platform, home and login URLs, whether login is required, and
 * a remark.
 */
namespace DataCollect.Helper
{
    public class SpiderConf
    {
        public bool NeedLogin { get; set; }
        public string SpiderName { get; set; }

        public string SpiderZName { get; set; }
        public string PlatName { get; set; }

        public string HomeUrl { get; set; }

        public string LoginUrl { get; set; }


        public string Remark { get; set; }
    }
}
