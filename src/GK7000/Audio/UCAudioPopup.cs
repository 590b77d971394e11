namespace GK7000.Audio
{
    /// <summary>
    /// The audio widget for one zone, opened over the ground plan for one of its items.
    /// </summary>
    public class UCAudioPopup : UCAudio
    {
        public bool groundPlan;

        public UCAudioPopup()
        {
            this.Name = "UCAudioPopup";
        }
    }
}
