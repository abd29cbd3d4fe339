/*
 * Holds one gateway call's interface name, computer name, soft id, client version, license and
 * input as settable properties.
 */
namespace DataCollect.Models
{
    public class JsCallModel
    {
        public string sIfcName { get; set; }
        public string sComputerName { get; set; }
        public int nSoftId { get; set; }
        public string sClientVer { get; set; }
        public string sLicense { get; set; }
        public string sInput { get; set; }
    }
}
