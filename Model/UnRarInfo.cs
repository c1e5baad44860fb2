/*
 * Groups cookie, token and log id strings with a source path, target path and password.
 */
namespace Model
{
	public  class UnRarInfo
	{
        public string cookie { get; set; }
        public string bdstoken { get; set; }
        public string logid { get; set; }

        public string path { get; set; }
        public string topath { get; set; }
        public string pwd { get; set; }
	}
}
