namespace Bellalin.Unity.Assets
{
    /// <summary>
    /// Keys of the view pools kept by ViewFactory: one pool for each kind of pooled view.
    /// </summary>
    public enum ViewType
    {
        Block,
        Missile,
        Ship,
        ShipGuide,
        ShockWaveDust,
        BoardParticle,
        Match3Particle,
        ColorIdentifierParticle,
        SequenceCountParticle,
        AfterImageParticle,
        PatternCompleteParticle,
        PatternBrokenParticle,
        SparkleParticle,
        StandardParticle,
        ChainLink1,
        ChainLink2,
        ChainLink3,
        ChainLink4,
        ChainLink5,
        ChainLink6,
        LevelType,
        PlayerProfileView,
    }
}
