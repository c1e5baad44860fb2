/*
 * Holds one file entry's numeric id, integer directory flag, name and path.
 */
namespace Model
{
	public  class BDFileInfo
	{
        public long fs_id { get; set; }
        public int isdir { get; set; }
        public string server_filename { get; set; }
        public string path{get;set;}
	}
}
