namespace Game
{
    /// <summary>
    /// Shows a prize of coins.
    /// </summary>
    public class PrizeCoinVisualizer : IPrizeVisualizer
    {
    }
}
