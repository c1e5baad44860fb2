/*
 * Carries a task's status text alongside an integer progress value.
 */
namespace Model
{
    public class TaskInfo
    {
        public string status { get; set; }
        public int progress { get; set; }
    }
}
