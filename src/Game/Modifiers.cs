namespace Game
{
    /// <summary>
    /// Modifiers that promo events apply to prices and purchases.
    /// </summary>
    public class Modifiers
    {
        public class Modifier
        {
            public ModifierId id;
            public double multiplier;
        }
    }
}
