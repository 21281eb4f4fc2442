namespace Tool.Models
{
    /// <summary>
    /// The values run from 1 to 8, so 0 names no phase.
    /// </summary>
    internal enum Stage
    {
        Phase1 = 1,
        Phase2 = 2,
        Phase3 = 3,
        Phase4 = 4,
        Phase5 = 5,
        Phase6 = 6,
        Phase7 = 7,
        Phase8 = 8,
    }
}
