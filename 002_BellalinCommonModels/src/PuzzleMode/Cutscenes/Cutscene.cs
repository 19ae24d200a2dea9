/*
 * Holds cutscene data as plain objects: a Cutscene keeps an ordered Panel array, and each Panel
 * keeps an ordered Caption array. Constructors store what they are given without checks or copies,
 * so a caller that keeps a passed array and later changes it also changes the object. A Caption's
 * speaker and text are fixed once it is built, while its offset, placement, sounds, effect and
 * letter delay stay writable.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public class Caption
    {
        public Caption(
            Speaker speaker,
            StringId text,
            float speakerOffset,
            bool showOnBottom = false,
            SoundEffect startSound = SoundEffect.None,
            SoundEffect endSound = SoundEffect.None,
            CaptionEffect effect = CaptionEffect.None,
            float timeBetweenLetters = DefaultTimeBetweenLetters
            )
        {
            Speaker = speaker;
            Text = text;
            SpeakerOffset = speakerOffset;
            SoundBeginning = startSound;
            SoundEnd = endSound;
            Effect = effect;
            ShowOnBottom = showOnBottom;
            TimeBetweenLetters = timeBetweenLetters;
        }

        /// <summary>
        /// The form some definitions call with named arguments: sound or soundEffect is the start
        /// sound, soundTwo the end sound, captionEffect or effect the effect, and
        /// secondsPerCharacterCount the letter delay; isHighPitched is the fourth flag. The
        /// nullable offset lets calls without these names bind to the constructor above.
        /// </summary>
        public Caption(Speaker speaker, StringId text, float? speakerOffset, bool isHighPitched = false, SoundEffect sound = SoundEffect.None, SoundEffect soundTwo = SoundEffect.None,
            CaptionEffect captionEffect = CaptionEffect.None, float secondsPerCharacterCount = DefaultTimeBetweenLetters, SoundEffect soundEffect = SoundEffect.None, CaptionEffect effect = CaptionEffect.None)
            : this(speaker, text, speakerOffset.Value, isHighPitched, sound != SoundEffect.None ? sound : soundEffect, soundTwo, captionEffect != CaptionEffect.None ? captionEffect : effect, secondsPerCharacterCount)
        {
        }

        /// <summary>
        /// Letter delay that either constructor uses when the caller leaves it out. Every caption
        /// in the definitions passes 0.025f explicitly, which is the same value.
        /// </summary>
        public const float DefaultTimeBetweenLetters = 0.025f;

        public Speaker Speaker { get; private set; }

        public StringId Text { get; private set; }

        /// <summary>
        /// The public setter lets a built caption be moved after creation; the definitions only
        /// ever set it through the constructor.
        /// </summary>
        public float SpeakerOffset { get; set; }

        public bool ShowOnBottom { get; set; }

        public SoundEffect SoundBeginning { get; set; }

        public SoundEffect SoundEnd { get; set; }

        public CaptionEffect Effect { get; set; }

        public float TimeBetweenLetters { get; set; }
    }

    public sealed class Panel
    {
        /// <summary>
        /// Because of params, the definitions can pass a ready Caption array. A call with no
        /// captions gets an empty array, not null, so Captions can be looped over directly in that
        /// case.
        /// </summary>
        public Panel(PanelId panelId, params Caption[] captions)
        {
            PanelId = panelId;
            Captions = captions;
        }

        public PanelId PanelId { get; private set; }

        public Caption[] Captions { get; private set; }
    }

    public sealed class Cutscene
    {
        public Cutscene(
            CutsceneId id,
            Music music,
            bool playBeforeLevel,
            CutsceneIconPosition position,
            params Panel[] panels)
        {
            Id = id;
            Music = music;
            PlayBeforeLevel = playBeforeLevel;
            Position = position;
            Panels = panels;
        }

        public CutsceneId Id { get; private set; }

        public Music Music { get; private set; }

        /// <summary>
        /// The first and fourth definitions pass true here; the second and third pass false.
        /// </summary>
        public bool PlayBeforeLevel { get; private set; }

        public CutsceneIconPosition Position { get; private set; }

        public Panel[] Panels { get; private set; }
    }
}
