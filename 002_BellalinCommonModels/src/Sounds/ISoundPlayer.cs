/*
 * Enumerates music tracks, sound effects and the board sources a sound can come from, plus the
 * player that plays them. Music and sound effects go through separate Play overloads, chosen by
 * argument type. The effect overloads return a bool and the music overload returns nothing.
 * TogglePause takes the paused state as an argument.
 */
namespace Bellalin.Common.Models.Sounds
{
    /// <summary>
    /// Values are implicit from Default 0. The twelve character themes are 1 to 12, Title is 13 and
    /// their Map tracks are 14 to 25. Infinipuzzle is 26, BossBattle 27 and the Ambience tracks 28
    /// to 39. The 2 set is 40 to 51 and the 3 set 52 to 63.
    /// </summary>
    public enum Music
    {
        Default,
        GoblinKing,
        LichKing,
        JungleKing,
        SausageKing,
        QueenBee,
        QueenOfTheNile,
        SeaQueen,
        SnowQueen,
        DancingQueen,
        HomecomingKing,
        QueenOfHearts,
        TheKing,
        Title,
        GoblinKingMap,
        LichKingMap,
        JungleKingMap,
        SausageKingMap,
        QueenBeeMap,
        QueenOfTheNileMap,
        SeaQueenMap,
        SnowQueenMap,
        DancingQueenMap,
        HomecomingKingMap,
        QueenOfHeartsMap,
        TheKingMap,
        Infinipuzzle,
        BossBattle,
        GoblinKingAmbience,
        LichKingAmbience,
        JungleKingAmbience,
        SausageKingAmbience,
        QueenBeeAmbience,
        QueenOfTheNileAmbience,
        SeaQueenAmbience,
        SnowQueenAmbience,
        DancingQueenAmbience,
        HomecomingKingAmbience,
        QueenOfHeartsAmbience,
        TheKingAmbience,

        /// <summary>
        /// Each group keeps the same character order. So SeaQueen 7 has SeaQueenMap 20,
        /// SeaQueenAmbience 34, SeaQueen2 46 and SeaQueen3 58. Inserting a member anywhere shifts
        /// the number of every later one, so anything stored or compared by number would then name
        /// a different track.
        /// </summary>
        GoblinKing2,
        LichKing2,
        JungleKing2,
        SausageKing2,
        QueenBee2,
        QueenOfTheNile2,
        SeaQueen2,
        SnowQueen2,
        DancingQueen2,
        HomecomingKing2,
        QueenOfHearts2,
        TheKing2,

        GoblinKing3,
        LichKing3,
        JungleKing3,
        SausageKing3,
        QueenBee3,
        QueenOfTheNile3,
        SeaQueen3,
        SnowQueen3,
        DancingQueen3,
        HomecomingKing3,
        QueenOfHearts3,
        TheKing3,
    }

    /// <summary>
    /// None is 0 and the default. BlockDestroyed is 1, the five colored variants follow as 2 to 6,
    /// then WildcardBlockDestroyed is 7.
    /// </summary>
    public enum SoundEffect
    {
        None,
        BlockDestroyed,

        BlueBlockDestroyed,
        GreenBlockDestroyed,
        PurpleBlockDestroyed,
        RedBlockDestroyed,
        YellowBlockDestroyed,
        
        WildcardBlockDestroyed,
        BoardStart,
        BoardRestart,
        Defeated,
        BoardFullFailed,
        BoardPuzzleFailed,
        GoblinFireWeapon,
        LichFireWeapon,
        JungleFireWeapon,
        SausageFireWeapon,
        QueenBeeFireWeapon,
        QueenOfTheNileFireWeapon,
        SeaQueenFireWeapon,
        SnowQueenFireWeapon,
        DancingQueenFireWeapon,
        HomecomingKingFireWeapon,
        QueenOfHeartsFireWeapon,
        TheKingFireWeapon,
        LastShotHit,
        LastShotFired,
        MatchError,
        MatchErrorBlocked,

        MatchSuccess,
        MoveLeft,
        MoveRight,
        Victory,
        /// <summary>
        /// The countdown sounds are separate members, One to Three and Go, so a count has to be
        /// mapped to one of them.
        /// </summary>
        CountdownOne,
        CountdownTwo,
        CountdownThree,
        CountdownGo,
        MatchPoint,
        MenuUp,

        MenuDown,
        SelectOption,
        Confirm,
        ChangePlayer,
        ChangePlayerDown,
        ChangePlayerNightmare,
        ChangePlayerFailed,
        PlayerJoin,
        PlayerLeave,
        MissileBlocked,

        ShotBlockerRemoved,
        MarathonDividerPushed,
        ChallengeCompleted,
        SlideLeft,
        SlideRight,
        AvatarSelected,        
        AvatarSelectionChanged,
        AvatarSelectionFailed,

        /// <summary>
        /// The cheer, Moves and Stinger groups spell some characters differently from the Music
        /// enum, such as SkullKing, IceQueen, PromKing and NileQueen. A name built from one enum's
        /// member text won't always exist in the other.
        /// </summary>
        GoblinKingCrowdCheer,
        SkullKingCrowdCheer,
        KingOfTheJungleCrowdCheer,
        SausageKingCrowdCheer,
        QueenBeeCrowdCheer,
        QueenOfTheNileCrowdCheer,
        SeaQueenCrowdCheer,
        IceQueenCrowdCheer,
        DancingQueenCrowdCheer,
        PromKingCrowdCheer,
        QueenOfHeartsCrowdCheer,
        TheKingCrowdCheer,
        FireworkLaunch,
        FireworkExplode,
        BusySignal,
        RecordScratch,
        AvatarIntro,
        QueenOfTheNileSpeech,

        GoblinKingSpeech,
        PanelChanged,
        Whip,
        BattleStart,
        Eating,
        HangUp,
        OverlayOpen,
        OverlayClose,
        HintOne,
        HintThree,

        AvatarIntroDumb,
        BubbleGum,
        Kiss,
        QueenOfTheNileImpersonationSpeech,
        SeaQueenSpeech,
        LichKingSpeech,
        JungleKingSpeech,
        SausageKingSpeech,
        QueenBeeSpeech,
        SnowQueenSpeech,
        DancingQueenSpeech,
        HomecomingKingSpeech,
        QueenOfHeartsSpeech,
        TheKingSpeech,
        ClamSpeech,
        ElevatorSpeech,
        DogSpeech,

        CancelOption,
        SelectStartGame,
        SelectLevel,
        CannotChangeLevel,
        TextScroll,
        CaptionAppear,
        CaptionDisappear,
        /// <summary>
        /// FinishPuzzle1 to FinishPuzzle3 are separate members, so a numbered choice has to be
        /// mapped to one of them.
        /// </summary>
        FinishPuzzle1,
        FinishPuzzle2,
        FinishPuzzle3,

        LatticeMoved,
        GoblinKingMoves,
        NileQueenMoves,
        LichKingMoves,
        JungleKingMoves,
        SeaQueenMoves,
        SausageKingMoves,
        IceQueenMoves,
        QueenOfHeartsMoves,
        DancingQueenMoves,

        QueenBeeMoves,
        TheKingMoves,
        HomecomingKingMoves,
        /// <summary>
        /// GrayBlob has Moves, Stinger, Speech and FireWeapon effects here but no Music member.
        /// </summary>
        GrayBlobMoves,
        RestartDueToMismatch,
        RestartDueToPlayer,
        StartLevel,
        SproutAppear,
        RowShifted,
        FloatingBlockerAppear,

        FloatingBlockerDisappear,
        BackToMap,

        StartGameStinger,
        StartRoundStinger,
        GoblinKingStinger,
        NileQueenStinger,
        LichKingStinger,
        JungleKingStinger,

        SeaQueenStinger,
        SausageKingStinger,
        IceQueenStinger,
        QueenOfHeartsStinger,
        DancingQueenStinger,
        QueenBeeStinger,
        TheKingStinger,
        HomecomingKingStinger,
        GrayBlobStinger,
        BackToMapStinger,

        FireDoubleShot,
        BoardDisappear,
        SegmentCleared,
        BonusSegmentAdded,
        HeroStatAwarded,

        MedalAwarded,
        ExperienceAdded,
        LevelUp,
        ModifierReveal,
        HopInOverworld,
        PracticePuzzleUnlockedStart,
        PracticePuzzleUnlockedFinish,
        SkipTokenUnlocked,
        ModifierUnlocked,
        QueenOfTheNileTextScroll,

        GoblinKingTextScroll,
        SeaQueenTextScroll,
        LichKingTextScroll,
        JungleKingTextScroll,
        SausageKingTextScroll,
        QueenBeeTextScroll,
        SnowQueenTextScroll,
        DancingQueenTextScroll,
        HomecomingKingTextScroll,
        QueenOfHeartsTextScroll,

        TheKingTextScroll,
        GrayBlobSpeech,
        GrayBlobFireWeapon,
        ColumnFlipped,
        RestartRequired,
        BlocksStartFalling,
        MultiplayerVictory,
        BoardAlmostFull,
        BoardRumbled,
        SimulationBounce,
    }

    /// <summary>
    /// None is 0; Board1 to Board4 are 1 to 4, so each board number equals its value.
    /// </summary>
    public enum SoundSource
    {
        None,
        Board1,
        Board2,
        Board3,
        Board4,
    }

    public interface ISoundPlayer
    {
        /// <summary>
        /// The two effect overloads differ only by the SoundSource argument.
        /// </summary>
        bool Play(SoundEffect sound);
        bool Play(SoundEffect sound, SoundSource source);
        void Play(Music music);
        void TogglePause(bool isPaused);
    }
}
