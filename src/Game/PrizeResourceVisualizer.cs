namespace Game
{
    /// <summary>
    /// Shows a prize of a resource: gold, gems, crystals or bombs.
    /// </summary>
    public class PrizeResourceVisualizer : IPrizeVisualizer
    {
    }
}
