/*
 * Implements the credits screen as a game state: a shared, ordered list of credit rows, plus the
 * state's update and input handling. The constructor adjusts that list from the game service
 * settings: it can add a UnityLogo row after the PrismaticLogo row, add platform-specific rows
 * before the thanks section, and drop the Website row on PlatformServicesType.WiiU. Static flags
 * limit each of these changes to one run per process. Enter resets CurrentCredit to 0; once
 * CurrentCredit reaches the list's count, OnUpdate times a closing pause before leaving. A
 * CloseMenu press leaves early, and both routes end in GoBackAfterFinishing, which chooses between
 * the Title state and the previous one.
 */
using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
	/// <summary>
	/// The state's identity comes from the base constructor call with GameStateType.Credits. Music,
	/// background and transition are fixed by the property overrides below.
	/// </summary>
	public class Credits : GameStateBase
    {
        public const float PlaybackRate = 0.75f;

        /// <summary>
        /// This flag and the two below are static, so they outlive any single Credits instance.
        /// They ensure each edit to the static CreditsList runs at most once, however many times
        /// the screen is constructed.
        /// </summary>
        private static bool addedUnityCredit;
        private static bool addedPlatformSpecificCredits;
        private static bool removedUrl;

        /// <summary>
        /// Rows are shown in list order. Header rows open a section. Entry, EntryRow3 and
        /// FooterEntry rows carry a string id to show. The logo rows carry StringId.Null because
        /// their type alone selects what is drawn. The list is a static, mutable field, so every
        /// instance sees the edits made by the constructor, and the list's Count is the end point
        /// checked in OnUpdate.
        /// </summary>
        public static System.Collections.Generic.List<Tuple<CreditType, StringId>> CreditsList = new System.Collections.Generic.List<Tuple<CreditType, StringId>>
        {
            new Tuple<CreditType, StringId>(CreditType.Header, StringId.TumblestoneCreatedByHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.TyTaylor),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.AlexSchearer),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.JustinNafziger),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.MarioCastaneda),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.MusicCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.MJQuigley),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.SoundCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.GordonMcGladdery),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.AShellInThePitAudio),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.LegalCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.TomBuscaglia),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.UIDesignCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.PatrickMorgan),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.CjKimberlin),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.RoyceMcLean),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.GameTrailersCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.DonThacker),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.AlexMauer),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.VanessaWilliams),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.IanHubert),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.KazuoMayeda),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.MahriaZook),
            
            new Tuple<CreditType, StringId>(CreditType.Header, StringId.LocalizationCreditsHeader),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.HugoClarke),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.DavidDaleng),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.SergioMaldonadoDelgado),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.CtiborVlkunDolejsi),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.AlexandraFrolova),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.HappySalmonTranslations),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.HenrietteFHansen),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.NanaItoh),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.TomaszKulka),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.LingLee),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.JussiLuntiala),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.RikkeLyksbo),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.CaioMiranda),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.JoanNielsen),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.EmreOlmez),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.ManonPenarrubia),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.Playism),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.RiccardoRanzato),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.RonanShang),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.ColmStapleton),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.NarutTangsuk),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.RikVanDerVeeken),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.ThomasWeideberg),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.MarikaWodniok),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.LimYoon),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.BrechlerZsolt),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.DavidOlivierCreuze),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.LeandroMedinaFeldmann),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.NicolasAlejandroMedina),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.ToyofumiMorita),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.MarkusSammer),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.KaishiShirotaka),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.AngelicaZachi),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.LilianRomeu),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.WordsInStyleTranslationServices),

            new Tuple<CreditType, StringId>(CreditType.Header, StringId.ThanksAndHighFives),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanAdelman),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ZackAikman),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AmirAllahyar),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.TaylorBeeghly),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JonathanBergeron),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AaronBiddlecom),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.LukeBurtis),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.SeanCallahan),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AnnyCampbell),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DavidCarney),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JennyCarney),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.NickCerda),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RyanClark),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.TimCullings),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.SamDassler),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanielDavis),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.TimDenney),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanDixon),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AndyDopieralski),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JoshuaDuChene),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.WesleyEldridge),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.GabrielaEnache),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AmandaEnd),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.CharlesEngelhard),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DavidEvans),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.LoganFieth),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JamesFisher),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ChristopherFloyd),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.EdFries),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ReneeGittins),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AJGlasser),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JoeyGodard),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KathrynGoddard),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AbdullahHamed),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JordanHemenway),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AndrewHo),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanHolbert),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.NickHolbrook),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KyleHoldwick),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.BlissHolloway),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KristinaHudson),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RyanIke),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RamiIsmail),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.SoberJeffTangsoc),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ChadJenkins),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ChrisJohnson),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RyanJuckett),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AurelLazar),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.GarnettLee),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ZachLindblad),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JustinLoudermilk),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KevinLu),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.MitchLum),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JaymeeMak),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JohnRobertMatz),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DaveMianowski),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.StephanieNafziger),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AnthonyNatale),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KeithNemitz),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KetNg),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DavidNguyen),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KaylinNormanSlack),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AmandaONeal),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.TaniaPavlisak),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.LindsayPeck),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DianaPham),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.EliPiilonen),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JohnPolson),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KevinRegamey),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RyanRiegg),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanRosas),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AndrewCSandifer),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JuliaSchearer),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JesseShepherd),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.MadeleineShopoff),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KramerSolinsky),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DanStern),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.MarkSubotnick),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.TrevorSundberg),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.PeterTiemann),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JoshTruax),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.DeniseUre),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.YuliaVakhrusheva),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KevinVitzWong),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.AdamWalters),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.KawanWelth),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.RyanYoshitani),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.ChrisYounce),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.JoshZito),
            new Tuple<CreditType, StringId>(CreditType.EntryRow3, StringId.EvanZynda),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.Dedication),

            new Tuple<CreditType, StringId>(CreditType.LordaTorLogo, StringId.Null),
            new Tuple<CreditType, StringId>(CreditType.PrismaticLogo, StringId.Null),
            new Tuple<CreditType, StringId>(CreditType.FooterEntry, StringId.Website),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.CopyrightNotice),
            new Tuple<CreditType, StringId>(CreditType.Entry, StringId.Catchphrase),
            new Tuple<CreditType, StringId>(CreditType.FooterEntry, StringId.MadeInSeattle)
        };

        #region Constructor

        /// <summary>
        /// The settings are read only here, for the one-time list edits. The returnToTitle flag is
        /// stored for GoBackAfterFinishing.
        /// </summary>
        public Credits(ISoundPlayer soundPlayer, GameServiceSettings gameServiceSettings, bool returnToTitle) : base(GameStateType.Credits)
        {
            this.soundPlayer = soundPlayer;

            // The flag is set before searching, not after a match is found. If the list had no
            // PrismaticLogo row, nothing would be added and the search would not be repeated on
            // later constructions.
            if (!addedUnityCredit && gameServiceSettings.ShouldShowUnityLogoInCredits)
            {
                addedUnityCredit = true;

                for (int index = 0; index < CreditsList.Count; index++) {
                    // Inserting at index + 1 places the UnityLogo row directly after the first
                    // PrismaticLogo row. The break stops the loop, which would otherwise revisit
                    // the list while it is growing.
                    if (CreditsList[index].One == CreditType.PrismaticLogo) {
                        CreditsList.Insert (index + 1, new Tuple<CreditType, StringId> (CreditType.UnityLogo, StringId.Null));
                        break;
                    }
                }
            }

            // A null PlatformSpecificCredits array skips this block and leaves the flag unset, so
            // a later construction with a non-null array can still add its rows. An empty array
            // sets the flag and adds nothing.
            if (!addedPlatformSpecificCredits && gameServiceSettings.PlatformSpecificCredits != null)
            {
                addedPlatformSpecificCredits = true;

                for (int index = 0; index < CreditsList.Count; index++)
                {
                    // The anchor is the first row whose type is ManyThanks or whose string id is
                    // ThanksAndHighFives. In the list as declared, that is the ThanksAndHighFives
                    // header. If no row matches, no platform rows are added, but the flag stays
                    // set.
                    if (CreditsList[index].One == CreditType.ManyThanks || CreditsList[index].Two == StringId.ThanksAndHighFives)
                    {
                        for (int j = 0; j < gameServiceSettings.PlatformSpecificCredits.Length; j++) {
                            // Inserting at index + j keeps the platform rows in array order, all
                            // ahead of the anchor, which moves down by one each time. For example,
                            // if the anchor is at 60 and there are 3 rows, they land at 60, 61 and
                            // 62, and the anchor ends at 63.
                            CreditsList.Insert (index + j, gameServiceSettings.PlatformSpecificCredits[j]);
                        }
                        break;
                    }
                }
            }

            // This check runs after both insertions, but the search below scans the whole list
            // again, so earlier inserts cannot make it miss the row.
            if (!removedUrl && gameServiceSettings.PlatformServicesType == PlatformServices.PlatformServicesType.WiiU)
            {
                removedUrl = true;
                
                for (int i = 0; i < CreditsList.Count; i++) {
                    // Only the first row with StringId.Website is removed. Removing it shortens
                    // the list, and that shorter Count is the end point OnUpdate checks.
                    if (CreditsList[i].Two == StringId.Website)
                    {
                        CreditsList.RemoveAt(i);
                        break;
                    }
                }
            }

            // Stored per instance rather than statically, unlike the list edits, so each
            // construction chooses its own destination on exit.
            this.returnToTitle = returnToTitle;
        }

        #endregion

        #region Properties

        public override Music? Music
        {
            // The credits reuse the title screen's music.
            get { return Sounds.Music.Title; }
        }

        public override BackgroundType? BackgroundType
        {
            get { return Games.BackgroundType.Default; }
        }

        public override TransitionType TransitionType
        {
            get { return TransitionType.CrossFade; }
        }

        /// <summary>
        /// Index of the credit row reached during playback. Enter sets it to 0, and OnUpdate treats
        /// a value equal to CreditsList.Count as the end of the list. It is publicly settable, so
        /// whatever advances it must keep it within 0..Count for the end check to trigger.
        /// </summary>
        public int CurrentCredit { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// The base Enter runs first, then this state's setup.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // Versus fireworks are turned off and the avatars hidden through static members of
            // Versus, so these changes hold beyond this state until something else reverses them.
            // Resetting CurrentCredit here makes each visit start from the first row even when the
            // instance is reused.
            Versus.CanShowFireworks = false;
            Versus.HideAvatars();
            CurrentCredit = 0;
        }

        /// <summary>
        /// Accumulates elapsedTime only after the last row is reached. Nothing in this class resets
        /// it, including Enter.
        /// </summary>
        private float endTimer;
        private readonly ISoundPlayer soundPlayer;
        private bool returnToTitle;

        /// <summary>
        /// Rows are not advanced in this method; it only watches for the end. While CurrentCredit
        /// is below Count, nothing happens.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            if (CurrentCredit == CreditsList.Count)
            {
                endTimer += elapsedTime;
                // The pause is measured in the same units as elapsedTime and must exceed 10.666667
                // before leaving. For example, with elapsedTime of 0.5 per update, the threshold
                // is first passed on the 22nd update after the end, at a total of 11.0.
                if (endTimer > 10.666667f)
                {
                    // Once past the threshold, endTimer stays above it, so this call repeats on
                    // every later update that still reaches this method.
                    GoBackAfterFinishing();
                }
            }
        }

        /// <summary>
        /// Always returns false, whether or not it handles the input.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Once the state is complete, all input is ignored, so CloseMenu cannot trigger a
            // second navigation.
            if (IsComplete)
            {
                return false;
            }

            // Matches is used rather than equality, so any action that Matches accepts as
            // CloseMenu also closes the credits. The cancel sound plays before leaving so it
            // sounds during the transition.
            if (inputType.Matches(ActionType.CloseMenu))
            {
                soundPlayer.Play(SoundEffect.CancelOption);
                GoBackAfterFinishing();
            }
            return false;
        }

        /// <summary>
        /// The single exit path shared by the end timer and the CloseMenu press. It chooses the
        /// destination from the returnToTitle value given to the constructor.
        /// </summary>
        private void GoBackAfterFinishing()
        {
            if (returnToTitle)
            {
                // With returnToTitle set, navigation goes to the Title state instead of the state
                // that opened the credits.
                NavigateBack(GameStateType.Title);
            }
            else
            {
                // Without returnToTitle, NavigateBack with no argument is used, leaving the choice
                // of destination to the base class.
                NavigateBack();
            }
        }
        #endregion
    }
}
