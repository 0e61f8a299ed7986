namespace Game
{
    /// <summary>
    /// The modifiers that promo events apply.
    /// </summary>
    public enum ModifierId
    {
        BombsDiscount,
        GemPurchaseBonus,
    }
}
