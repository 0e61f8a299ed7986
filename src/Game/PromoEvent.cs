namespace Game
{
    /// <summary>
    /// A promo event as its stats give it.
    /// </summary>
    public class PromoEvent
    {
        public PromoEventStats stats;
    }
}
