// Plays the Unity editor's part for the player program: builds the objects the two scenes hold and fills the
// fields the editor would fill (blank art, sounds and fonts; a prefab holding the view a prefab field names).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.Games;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityPlayer
{
    /// <summary>
    /// Builds scene 0 (the boot object) and scene 1 (the game) from short descriptions: one line an object,
    /// "Path/Of/Object: Component, Component".
    /// </summary>
    internal static class Scene
    {
        /// <summary>Scene 1: the objects the code finds by name or takes components from.</summary>
        private static readonly string[] Game =
        {
            "Main Camera: Camera, UnitySoundPlayer, UnityVoiceChannelFactory, BlurOptimized, ScreenOverlay, Antialiasing, LayoutManager",
            "Fonts: Fonts",
            "GlobalCanvas: RectTransform, Canvas",
            "PopupCanvas: RectTransform, Canvas, NotificationManagerView",
            "PopupCanvas/Toasts: RectTransform",
            "PopupCanvas/Popup: RectTransform, PopupManagerView",
            "GlobalButtons: RectTransform",
            "GlobalButtons/GlobalBack: RectTransform, Button",
            "GlobalButtons/GlobalHome: RectTransform, Button",
            "GlobalButtons/GlobalMenu: RectTransform, Button",
            "GlobalButtons/GlobalPlay: RectTransform, Button",
            "GlobalButtons/GlobalReset: RectTransform, Button",
            "BackgroundImage: BackgroundView",
            "BackgroundImage/Scenery: ForegroundView",
            "BackgroundImage/TitleAvatar: SpriteRenderer, TitleAvatarView",
            "Atlases: Atlases",
            "UpsellAtlases: UpsellAtlases",
            "GlobalParticles: ParticleContainerView",
            "ParticleContainerPrefab: BoardParticleContainerView",
            "CharacterAnimationManager: CharacterAnimationView",
            "BlueBlockAnimationManager: BlockAnimationView",
            "GreenBlockAnimationManager: BlockAnimationView",
            "PurpleBlockAnimationManager: BlockAnimationView",
            "RedBlockAnimationManager: BlockAnimationView",
            "YellowBlockAnimationManager: BlockAnimationView",
            "FloatingBlockerBlockAnimationManager: BlockAnimationView",
            "CountdownBlockerAnimationManager: BlockAnimationView",
            "ShotBlockerBlockAnimationManager: BlockAnimationView",
            "WildcardBlockAnimationManager: BlockAnimationView",
            "SegmentedWildcardBlockAnimationManager: BlockAnimationView",
            "HiddenBlockAnimationManager: BlockAnimationView",
            "Game: GameView, BackgroundManager, ProfileSpriteFactory, BoardBackgroundFactory, AnalyticsReporter, MouseManager",
            "Game/Versus: VersusView, AvatarsView",
        };

        /// <summary>Children that a component finds under its own object (": ..." adds to the object itself), by component type.</summary>
        private static readonly Dictionary<string, string[]> Layouts = new Dictionary<string, string[]>
        {
            { "UnityMenuViewBase`1", new[] { "Menu/MenuItem: TextMeshPro, MenuItemView", "Back/BackButton: TextMeshPro, MenuItemView" } },
            { "EngagementView", new[] { "Status: TextMeshPro" } },
            { "AlertMenuView", new[] { "Menu/Title: TextMeshProUGUI", "Menu/Message: TextMeshProUGUI", "Menu/Prompt: TextMeshProUGUI", "Overlay" } },
            { "ForegroundView", new[] { "Foreground: SpriteRenderer", "Backdrop: SpriteRenderer", "Background: SpriteRenderer" } },
            { "ResizableBackground", new[] { ": RectTransform", "Background: RectTransform, Image" } },
            { "NotificationToastView", new[] { ": RectTransform", "Description: TextMeshProUGUI", "Title: TextMeshProUGUI" } },
            { "ConfigureAvatarView", new[] { "Avatar: DancingAvatarView, VoiceStateView", "Pedestal: SpriteRenderer" } },
            { "PanelView", new[] { "Canvas: RectTransform", "Background: SpriteRenderer" } },
            { "MatchView", new[] { "Winner: WinnerView", "Simulations/SingleplayerBoard1Placeholder" }.Concat(Enumerable.Range(1, 4).Select(i => "Simulations/MultiplayerBoard" + i + "Placeholder")).ToArray() },
            { "SimulationView", new[] { "Board: BoardView, RequiredRowGuideView", "Board/BlocksContainer: VoiceStateView", "Board/ColumnContainer", "Board/PlayerScore/Normal: TextMeshPro", "Board/PlayerScore/Defeated: TextMeshPro", "Board/PlayerScore/Mask", "Board/ControllerDisconnected/Alert: TextMeshPro", "Board/ColumnLines5", "Board/ColumnLines7" }.Concat(Enumerable.Range(1, 7).Select(i => "Board/ColumnHighlights/Column" + i)).ToArray() },
            { "BoardBackgroundFactory", "ForegroundTop ForegroundBottom ForegroundLeft ForegroundRight ForegroundMarathon Background BackgroundMask".Split(' ').Select(n => "BoardTemplateGameObject/" + n + ": SpriteRenderer").ToArray() },
            { "ShipView", "ShootingAnimationPlane RightFootPlane LeftFootPlane RightHandPlane LeftHandPlane BaseCharacterPlane".Split(' ').Select(n => n + ": SpriteRenderer").ToArray() },
            { "ShipGuideView", new[] { "Guide: SpriteRenderer", "Mask: SpriteRenderer" } },
            { "BlockView", "Glow Dots Lock Lattice Number TexturePlane".Split(' ').Select(n => "Template/" + n + ": SpriteRenderer").ToArray() },
            { "MissileView", new[] { ": SpriteRenderer" } },
            { "RowMarkerView", new[] { "Label: TextMeshPro", "Line5", "Line7" } },
            { "RowShiftView", new[] { "Gear1", "Gear2" } },
            { "AfterImageParticleView", new[] { ": SpriteRenderer" } },
            { "ParticleView", new[] { ": SpriteRenderer" } },
            { "ShockWaveDustView", new[] { "ShockWaveDustPlaneFront: SpriteRenderer", "ShockWaveDustPlaneBack: SpriteRenderer" } },
            { "BoardView", new[] { "BoardParticleContainer: BoardParticleContainerView", "Frame", "ParticleContainer: ParticleContainerView", "BlocksContainer", "Shadow: SpriteRenderer", "Countdown: TextMeshPro", "Block Targets" } },
            { "ArcadeConfigureSimulationView", new[] { "Panel: RectTransform" } },
            { "PlayerProfileView", new[] { "Rank/ProfileRankText: TextMeshProUGUI", "Experience/RankExpText: TextMeshProUGUI", "Bot/BotName: TextMeshProUGUI", "DailyGames/DailyGamesText: TextMeshProUGUI" } },
            { "ArcadeConfigureSimulationMedalView", new[] { "MedalImage: Image", "TitleText: TextMeshProUGUI", "XpText: TextMeshProUGUI" } },
            { "ArcadeMedalsAndStats", new[] { "Score/ScoreContainer/ScoreLabelText: TextMeshProUGUI", "Score/ScoreContainer/ScoreAmountText: TextMeshProUGUI" } },
            { "HandicapWeightView", new[] { "Shadow: SpriteRenderer" } },
            { "ConfiguringView", Enumerable.Range(1, 4).Select(i => "MenuPlaceholders/Player" + i).Concat(new[] { "ModeName/Label: TextMeshProUGUI", "ModeName/SubHeader/Text: TextMeshProUGUI", "ModeName/ModifierHeader/Text: TextMeshProUGUI" }).ToArray() },
            { "LevelsView", new[] { "Background: SpriteRenderer" } },
            { "AttractingView", new[] { "StartText: TextMeshPro" } },
            { "ScrollableSlotView`1", new[] { "UpArrow: Button", "DownArrow: Button", "LeftArrow: Button", "RightArrow: Button" } },
            { "ChallengesSlotView", new[] { "ActiveQuestsHeader/ActiveSubheaderText: TextMeshProUGUI", "CompletedQuestsHeader/CompletedSubheaderText: TextMeshProUGUI", "BackOptionText: TextMeshProUGUI, Button" } },
            { "StatsSlotView", new[] { "BackOption: TextMeshProUGUI, Button", "LeftArrow: Button", "RightArrow: Button" } },
            { "EarnedMedalsSlotView", new[] { "BackOption: TextMeshProUGUI, Button" } },
            { "LevelView", "Sprite Detail Shadow Path".Split(' ').Select(n => n + ": SpriteRenderer").Concat(new[] { "Number: TextMeshPro", "CutsceneButton: CutsceneButtonView", "CutsceneButton/Label: TextMeshPro", "CutsceneButton/Icon: SpriteRenderer", "BossCleared: SpriteRenderer" }).ToArray() },
            { "DancingAvatarView", "Torso LeftHand RightHand LeftFoot RightFoot Head Hair Shadow".Split(' ').Select(n => n + ": SpriteRenderer").ToArray() },
        };

        /// <summary>The leaderboard's slot, in the lobby and after an arcade round: its prompts and arrows are buttons.</summary>
        private static readonly string[] LeaderboardSlot = { "Leaderboard: RectTransform, Button, LeaderboardSlotView", "Leaderboard/BackText: TextMeshProUGUI, Button", "Leaderboard/SelectText: TextMeshProUGUI, Button", "Leaderboard/LeftArrow: Button", "Leaderboard/RightArrow: Button" };

        /// <summary>Prefab fields (owner.field) whose name is not their view's: what their state or use takes.</summary>
        private static readonly Dictionary<string, string[]> PrefabLayouts = new Dictionary<string, string[]>
        {
            { "GameView.TitlePrefab", new[] { "Title: SelectModeView" } },
            { "GameView.ChallengeUnlockedMenuPrefab", new[] { "ChallengeUnlockedMenu: PopupMenu" } },
            { "GameView.ConfigureModifiersMenuPrefab", new[] { "ConfigureModifiersMenu: PopupMenu" } },
            { "GameView.PairControllerPrefab", new[] { "PairController: AlertMenuView" } },
            { "GameView.GiveSteamKeyTitleMenuPrefab", new[] { "GiveSteamKeyTitleMenu: GenerateKeyMenuView" } },
            { "AvatarsView.PlayerPrefab", new[] { "Player: ConfigureAvatarView" } },
            { "PanelView.IntroductionPrefab", new[] { "Introduction: CaptionView" } },
            { "BoardParticleContainerView.BoardParticlePrefab", new[] { "BoardParticle: SpriteRenderer, BoardParticleView" } },
            { "BoardParticleContainerView.Match3ParticlePrefab", new[] { "Match3Particle: TextMeshPro, BoardParticleView" } },
            { "BoardParticleContainerView.ColorIdentifierParticlePrefab", new[] { "ColorIdentifierParticle: TextMeshPro, BoardParticleView" } },
            { "BoardParticleContainerView.SequenceCountParticlePrefab", new[] { "SequenceCountParticle: TextMeshPro, BoardParticleView" } },
            { "BoardParticleContainerView.PatternCompleteParticlePrefab", new[] { "PatternCompleteParticle: SpriteRenderer, BoardParticleView" } },
            { "BoardParticleContainerView.PatternBrokenParticlePrefab", new[] { "PatternBrokenParticle: SpriteRenderer, BoardParticleView" } },
            { "ConfiguringView.PlayerSlotPrefab", new[] { "PlayerSlot: RectTransform, Button, ArcadeConfigureSimulationView" } },
            { "ConfiguringView.ArcadePlayerSlotPrefab", new[] { "ArcadePlayerSlot: RectTransform, Button, ArcadeConfigureSimulationView" } },
            { "ArcadeConfigureSimulationView.ProfilePrefab", new[] { "Profile: RectTransform, PlayerProfileView" } },
            { "ChallengesView.LeaderboardPrefab", LeaderboardSlot },
            { "ArcadeLeaderboardView.LeaderboardSlotViewPrefab", LeaderboardSlot },
            { "ChallengesView.ActiveChallengesPrefab", new[] { "ActiveChallenges: ChallengesSlotView" } },
            { "ChallengesView.StatsPrefab", new[] { "Stats: StatsSlotView" } },
            { "ChallengesView.EarnedMedalsPrefab", new[] { "EarnedMedals: EarnedMedalsSlotView" } },
            { "ChallengesSlotView.QuestPrefab", new[] { "Quest: LayoutElement, ChallengesSlotQuestView" } },
            { "EarnedMedalsSlotView.MedalPrefab", new[] { "Medal: LayoutElement, MedalStatEntry" } },
            { "LeaderboardSlotView.LeaderboardEntryPrefab", new[] { "LeaderboardEntry: RectTransform, ArcadeLeaderboardEntry" } },
            { "LeaderboardSlotView.PendingPrefab", new[] { "Pending: AnimateBlock", "Pending/Label: TextMeshProUGUI" } },
            { "LeaderboardSlotView.ErrorPrefab", new[] { "Error: AnimateBlock", "Error/Label: TextMeshProUGUI" } },
            { "LeaderboardSlotView.NoResultsPrefab", new[] { "NoResults: AnimateBlock", "NoResults/Label: TextMeshProUGUI" } },
            { "ConfiguringView.HandicapPrefab", new[] { "Handicap: ConfigureHandicapView" }.Concat(Enumerable.Range(1, 3).Select(i => "Handicap/Weights/Weight" + i + ": HandicapWeightView")).ToArray() },
            { "ArcadeConfigureSimulationView.OptionPrefab", new[] { "Option: RectTransform, TextMeshProUGUI, Button" } },
            { "ArcadeConfigureSimulationView.AvatarSelectPrefab", new[] { "AvatarSelect: RectTransform, ConfigureAvatarSelectionView" } },
            { "ArcadeConfigureSimulationView.MedalsAndStatsPrefab", new[] { "MedalsAndStats: RectTransform, ArcadeMedalsAndStats" } },
            { "ArcadeConfigureSimulationView.SlotButtonPrefab", new[] { "SlotButton: Button, SlotButtonView" } },
            { "ArcadeMedalsAndStats.MedalPrefab", new[] { "Medal: RectTransform, ArcadeConfigureSimulationMedalView" } },
            { "BackgroundView.BackgroundPrefab", new[] { "Background/Background: SpriteRenderer" } },
            { "BackgroundView.PuzzleBackgroundPrefab", new[] { "PuzzleBackground: LevelsView", "PuzzleBackground/Background: SpriteRenderer" } },
            { "CreditsView.HeaderPrefab", new[] { "Header: TextMeshPro" } },
            { "CreditsView.EntryPrefab", new[] { "Entry: TextMeshPro" } },
            { "CreditsView.LogoPrefab", new[] { "Logo: SpriteRenderer" } },
            { "CreditsView.EntryRowPrefab", new[] { "EntryRow/Left: TextMeshPro", "EntryRow/Center: TextMeshPro", "EntryRow/Right: TextMeshPro" } },
        };

        /// <summary>Arrays of art (owner.field) that the code takes by name or index: one blank element a name.</summary>
        private static readonly Dictionary<string, string[]> NamedArt = new Dictionary<string, string[]>
        {
            { "TitleAvatarView.Sprites", Enum.GetNames(typeof(AvatarType)) },
            { "CharacterAnimationView.CharacterBaseFrames", Enum.GetNames(typeof(AvatarType)) },
            { "UnitySoundPlayer.MusicClips", Enum.GetNames(typeof(Music)) },
            { "Atlases.Foregrounds", Enumerable.Range(0, 12).Select(i => "Foreground" + i).ToArray() },
            { "Atlases.BoardFrames", Enumerable.Range(0, 13 * 4).Select(i => "BoardFrame" + i).ToArray() },
            { "Atlases.MarathonBoardFrames", Enumerable.Range(0, 13 * 2).Select(i => "MarathonBoardFrame" + i).ToArray() },
            { "Atlases.BoardShadows", new[] { "BoardShadow5", "BoardShadow7" } },
            { "ProfileSpriteFactory.DefaultProfileSprites", Enum.GetNames(typeof(AvatarType)).Concat(Enumerable.Range(0, 9).Select(i => "Bot" + i)).Concat("public friends closed local".Split(' ').Select(n => "open_" + n)).ToArray() },
            { "Atlases.StandardParticles", Enum.GetNames(typeof(Bellalin.Common.Models.Particles.ParticleName)) },
            { "Atlases.AfterImages", Enumerable.Range(0, 20).Select(i => "AfterImage" + i).ToArray() },
            { "Atlases.DancingAvatars", Enum.GetNames(typeof(AvatarType)).Take(13).SelectMany(a => Enumerable.Range(0, 6).Select(i => a + i)).ToArray() },
            { "Atlases.DancingAvatarsCommon", Enumerable.Range(0, 25).Select(i => "DancingAvatarsCommon" + i).ToArray() },
            { "Atlases.Pedestals", new[] { "Big", "Medium", "Small", "LastPlace" } },
            { "Atlases.ChallengeBackgroundSprites", ChallengeArt("BackgroundBig") },
            { "Atlases.ChallengeBaseSprites", ChallengeArt("BackgroundSmall") },
            { "Atlases.ChallengeIconSprites", ChallengeArt("Foreground") },
            { "Atlases.MedalSprites", Enum.GetNames(typeof(ChallengeAndMedalId)).Where(n => n.StartsWith("Medal_")).ToArray() },
            { "Atlases.FlagSprites", Enumerable.Range(0, 4).Select(i => "Flag" + i).ToArray() },
            { "Atlases.NormalPlatforms", Enumerable.Range(0, 12).Select(i => "NormalPlatform" + i).ToArray() },
            { "Atlases.ClearedPlatforms", Enumerable.Range(0, 12).Select(i => "ClearedPlatform" + i).ToArray() },
            { "Atlases.PlatformConnectors", Enumerable.Range(0, 12).Select(i => "PlatformConnector" + i).ToArray() },
            { "Atlases.PlatformDecorations", Enumerable.Range(0, 12 * 4).Select(i => "PlatformDecoration" + i).ToArray() },
        };

        /// <summary>
        /// Tweens the editor sets up on a view's child (DOTweenAnimation, played by id), by view type: "Child: IdField, Method"
        /// gives the tween and the view's id field the field's name less "Id" ("Child: Id, Method" gives the tween an id the
        /// view names itself); the tween's OnComplete calls the view's method.
        /// </summary>
        private static readonly Dictionary<string, string[]> EditorTweens = new Dictionary<string, string[]>
        {
            { "LeaderboardSlotView", new[] { "SubheaderText: BoardFlipPreId, BoardMidFlip", "SubheaderText: BoardFlipPostId" } },
            { "ConfiguringView", new[] { "ModeName: LimitFlipPre, LimitMidFlip", "ModeName: LimitFlipPost", "ModeName: ModifierFlipPre, ModifierMidFlip", "ModeName: ModifierFlipPost" } },
            { "ArcadeConfigureSimulationView", new[] { "ModifierText: ModifierFlipPre, ModifierMidFlip", "ModifierText: ModifierFlipPost" } },
        };

        /// <summary>Abstract component types that fields name: the component the editor puts there.</summary>
        private static readonly Dictionary<Type, Type> Concrete = new Dictionary<Type, Type>
        {
            { typeof(TMPro.TMP_Text), typeof(TMPro.TextMeshProUGUI) },
            { typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.UI.Image) },
        };

        /// <summary>
        /// Components are looked up by short name, taking the first of any duplicates, whereas
        /// Unity binds a script by its asset, not its name.
        /// </summary>
        private static readonly Dictionary<string, Type> Types = new[] { typeof(GameView).Assembly, typeof(Object).Assembly }
            .SelectMany(a => a.GetTypes()).Where(t => typeof(Component).IsAssignableFrom(t))
            .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

        private static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

        /// <summary>The size of the model's pool of sparkle particles (PoolManager.Initialize).</summary>
        private const int SparkleParticles = 200;

        /// <summary>Scene 0: the boot object with StartView.</summary>
        public static void BuildStart()
        {
            Build(null, new[] { "Start: StartView" });
        }

        /// <summary>Builds a scene that Application.LoadLevelAdditiveAsync asks for.</summary>
        public static void Load(int index)
        {
            if (index == 1)
            {
                Build(null, Game);
                FillSparklePool();
            }
            else
            {
                Debug.LogError("Scene " + index + " is not in the build.");
            }
        }

        /// <summary>
        /// The scene's sparkle particles, parked in their pool: BoardParticleContainerView passes no prefab for a
        /// sparkle and takes it from the pool. As many as the model's pool of sparkle particles holds.
        /// </summary>
        private static void FillSparklePool()
        {
            var sparkle = Build(null, new[] { "SparkleParticle: SpriteRenderer, BoardParticleView" }, 0, true)[0];
            for (int i = 0; i < SparkleParticles; i++)
            {
                ViewFactory.AddToPool(Object.Instantiate(sparkle), ViewType.SparkleParticle);
            }
        }

        /// <summary>
        /// Makes the described objects under root (inactive while they are made, their components' fields filled),
        /// then activates them, which wakes their behaviours as loading a scene does.
        /// </summary>
        private static List<GameObject> Build(Transform root, IEnumerable<string> lines, int depth = 0, bool asPrefab = false)
        {
            var made = new List<GameObject>();
            foreach (var line in lines)
            {
                var parts = line.Split(':');
                var parent = root;
                var go = parts[0].Length == 0 ? root.gameObject : null;
                foreach (var name in parts[0].Length == 0 ? new string[0] : parts[0].Split('/'))
                {
                    var found = parent == null ? made.FirstOrDefault(m => m.name == name && m.transform.parent == null) : parent.Find(name)?.gameObject;
                    go = found ?? new GameObject(name);
                    if (found == null)
                    {
                        go.SetActive(false);
                        go.transform.SetParent(parent, false);
                        made.Add(go);
                    }

                    parent = go.transform;
                }

                foreach (var typeName in parts.Length > 1 ? parts[1].Split(',').Select(s => s.Trim()) : Enumerable.Empty<string>())
                {
                    Add(go, Types[typeName], depth);
                }
            }

            foreach (var go in made.Where(m => asPrefab && m.transform.parent == root))
            {
                PlayerLoop.Prefab(go);
            }

            foreach (var go in made)
            {
                // Objects wake as they are activated here, in the order made, whereas Unity sets
                // no Awake order across a loaded scene.
                go.SetActive(true);
            }

            return made;
        }

        /// <summary>
        /// Fills the serialized fields the editor would have filled and that are still empty: art with blank
        /// placeholders, arrays of art with one blank element, a prefab field with a prefab of its view, other
        /// objects and components with a child (or a deeper one) of that name; text with "", lists and arrays of plain values empty.
        /// </summary>
        private static void Fill(Component component, int depth)
        {
            // Only public fields are filled. Unity also serializes private fields marked
            // [SerializeField], which this leaves untouched.
            for (var type = component.GetType(); type.Assembly == typeof(GameView).Assembly; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute)) && field.GetValue(component) == null)
                    {
                        string[] names;
                        NamedArt.TryGetValue(type.Name + "." + field.Name, out names);
                        // Unity leaves an object field that the scene does not assign as null.
                        // Here such a field gets a blank, a child or a prefab, and fields declared
                        // on base types outside the game's assembly are never visited.
                        field.SetValue(component, Make(component, field.FieldType, type.Name + "." + field.Name, depth, names));
                    }
                }
            }
        }

        private static object Make(Component owner, Type type, string key, int depth, string[] elementNames = null)
        {
            var name = key.Substring(key.IndexOf('.') + 1);
            if (type == typeof(string))
            {
                return string.Empty;
            }

            if (type.IsArray)
            {
                var names = typeof(Object).IsAssignableFrom(type.GetElementType()) ? elementNames ?? new[] { name } : new string[0];
                var array = Array.CreateInstance(type.GetElementType(), names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    array.SetValue(Make(owner, type.GetElementType(), names[i], depth), i);
                }

                return array;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(type);
            }

            // Past the depth that Make builds, a field still takes a child its layout made.
            var found = (owner.transform.Find(name) ?? owner.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == name && t != owner.transform))?.gameObject;
            // Past depth 3, a reference with no matching child stays null, as an unassigned field
            // would in Unity. This keeps prefabs and children from naming each other without end.
            if (depth > 3 && found == null && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
            {
                return null;
            }

            if (type == typeof(GameObject) && name.EndsWith("Prefab"))
            {
                return Prefab(key, depth + 1);
            }

            if (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && (!type.IsAbstract || Concrete.ContainsKey(type))))
            {
                var child = found ?? Build(owner.transform, new[] { name }, depth + 1)[0];
                return type == typeof(GameObject) ? (object)child : Add(child, type, depth + 1);
            }

            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var blank = (Object)Activator.CreateInstance(type, true);
                blank.name = name;
                return blank;
            }

            return null;
        }

        /// <summary>The challenge art of a kind (the names starting so), in the order of the atlas index the quest views take.</summary>
        private static string[] ChallengeArt(string kind)
        {
            return Enum.GetValues(typeof(ChallengeImage)).Cast<ChallengeImage>().Where(i => i.ToString().StartsWith(kind))
                .OrderBy(i => i.GetThumbnailIndex()).Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// A prefab (kept out of the scene) holding the view the field names: XPrefab holds XView, XMenuView or X,
        /// or what its use takes; one prefab a description.
        /// </summary>
        private static GameObject Prefab(string key, int depth)
        {
            var stem = key.Substring(key.IndexOf('.') + 1, key.Length - key.IndexOf('.') - 1 - "Prefab".Length);
            string[] lines;
            if (!PrefabLayouts.TryGetValue(key, out lines))
            {
                var view = new[] { stem + "View", stem + "MenuView", stem }.FirstOrDefault(Types.ContainsKey);
                lines = new[] { view == null ? stem : stem + ": " + view };
            }

            GameObject prefab;
            var description = string.Join(";", lines);
            if (!Prefabs.TryGetValue(description, out prefab))
            {
                prefab = Prefabs[description] = Build(null, lines, depth, true)[0];
            }

            return prefab;
        }

        /// <summary>
        /// The object's component of a type; when it has none, one is added with the children it finds and its fields filled.
        /// </summary>
        private static Component Add(GameObject go, Type type, int depth)
        {
            var component = (Component)typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
            if (component != null)
            {
                return component;
            }

            type = Concrete.ContainsKey(type) ? Concrete[type] : type;
            component = (Component)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
            for (var t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                string[] layout;
                if (Layouts.TryGetValue(t.IsGenericType ? t.GetGenericTypeDefinition().Name : t.Name, out layout))
                {
                    Build(go.transform, layout, depth);
                }
            }

            Fill(component, depth);
            var entry = component as UnityEngine.UI.LayoutElement;
            if (entry != null)
            {
                // The height the editor gives a list's entry: a scrolled list counts the entries it shows by it.
                entry.preferredHeight = 100f;
            }

            string[] tweens;
            foreach (var line in EditorTweens.TryGetValue(type.Name, out tweens) ? tweens : new string[0])
            {
                var parts = line.Split(':', ',').Select(s => s.Trim()).ToArray();
                var tween = go.transform.Find(parts[0]).gameObject.AddComponent<DOTweenAnimation>();
                var idField = type.GetField(parts[1]);
                tween.id = idField == null ? parts[1] : parts[1].Substring(0, parts[1].Length - "Id".Length);
                tween.duration = 0.1f;
                tween.autoPlay = false;
                tween.autoKill = false;
                idField?.SetValue(component, tween.id);
                if (parts.Length > 2)
                {
                    tween.onComplete.AddListener((UnityEngine.Events.UnityAction)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), component, parts[2]));
                }
            }

            return component;
        }
    }
}
