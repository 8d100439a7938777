/*
 * Callback signature whose handlers receive one JobResault each time it is raised.
 */
namespace MissionsExecuting.Classes
{
    public delegate void MissionExecutingEventHandler(JobResault Jb);
}
