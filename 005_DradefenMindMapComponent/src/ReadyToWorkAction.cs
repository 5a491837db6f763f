namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// The task that the host queues on Utility.busyWindow; Working runs it once the overlay is shown.
    /// </summary>
    public abstract class ReadyToWorkAction
    {
        public abstract void DoAction(object sender, WorkingEventArgs e);
    }
}
