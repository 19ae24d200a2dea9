/*
 * Names the motions a dancing avatar can perform, with None as value zero. The Sausage marching
 * entries are split four ways, with and without bobble, each in a Happy and an Upset form.
 */
namespace Bellalin.Common.Models.DancingAvatars
{
    public enum DanceMotionType
    {
        None,
        MarchStandard,
        MarchWithBobble,
        Hop,
        Clap,
        RaiseDaRoof,
        WackyNonsenseDance,
        SeaQueenSwim,
        ButterchurnDance,
        Stomp,
        BigHop,
        MatchPointDance,
        SausagePointDance,
        SausageMarchStandardHappy,
        SausageMarchStandardUpset,
        SausageMarchWithBobbleHappy,
        SausageMarchWithBobbleUpset,
    }
}
