/*
 * Holds process-wide crawler settings, a root save directory and a running flag, through a lazily
 * created single instance.
 */
namespace DataCollect.Helper
{
    public class SpiderSetting
    {
        protected SpiderSetting()
        {
             
        }

       

        public static SpiderSetting GetRef()
        {
            if (_instance == null)
            {
                _instance = new SpiderSetting();
            }
            return _instance;
        }

        public string SaveRootDir { get; set; }

        public bool IsRuning { get; set; }

        static SpiderSetting _instance = null;
    }
}
