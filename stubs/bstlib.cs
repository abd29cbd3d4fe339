// Stand-in for the maker's library bstlib, which no registry serves:
// the two setting singletons that src/ reads, set by the library's caller.
namespace bstlib
{
    public class AppSetting
    {
        protected AppSetting()
        {
        }

        public static AppSetting GetRef()
        {
            if (_instance == null)
            {
                _instance = new AppSetting();
            }
            return _instance;
        }

        public int SoftId { get; set; }

        public string VERSION_STR { get; set; }

        static AppSetting _instance = null;
    }

    public class AppSole
    {
        protected AppSole()
        {
        }

        public static AppSole GetRef()
        {
            if (_instance == null)
            {
                _instance = new AppSole();
            }
            return _instance;
        }

        public string License { get; set; }

        static AppSole _instance = null;
    }
}
