namespace Game
{
    /// <summary>
    /// Handles one type of promo event: whether it is available and the modifier that it applies.
    /// </summary>
    public abstract class PromoEventHandlerBase
    {
        public abstract PromoEventType GetEventType();

        public abstract bool HasModifier();

        public abstract ModifierId GetModifierId();

        protected abstract Modifiers.Modifier GenerateModifier(PromoEvent promoEvent);

        public abstract bool IsAvailable(SaveData saveData);
    }
}
