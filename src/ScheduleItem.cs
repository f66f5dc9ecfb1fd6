namespace KCF600
{
    /// <summary>
    /// An entry of GroupOptions.cbSchedules: the combo shows the schedule name (ToString), and Idx
    /// is the schedule's position in schedulesCfg, not in the combo.
    /// </summary>
    public class ScheduleItem
    {
        private readonly string name;

        public ScheduleItem(string name, int idx)
        {
            this.name = name;
            Idx = idx;
        }

        public int Idx { get; }

        public override string ToString()
        {
            return name;
        }
    }
}
