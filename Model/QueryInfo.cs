/*
 * Bundles a task id with cookie, token and log id strings.
 */
namespace Model
{
	public  class QueryInfo
	{
        public string taskid { get; set; }
        public string cookie { get; set; }
        public string bdstoken { get; set; }
        public string logid { get; set; }
	}
}
