/*
 * Wraps another sound player and labels its sound effects with a default source. A call that
 * passes an explicit source other than None overrides that default. While IsEnabled is false,
 * sound effects are skipped, but music and pause requests still pass through to the wrapped
 * player.
 */
namespace Bellalin.Common.Models.Sounds
{
    internal class SourcedSoundPlayer : ISoundPlayer
    {
        // Fields
        private readonly ISoundPlayer soundPlayer;
        private readonly SoundSource source;

        // Methods
        public SourcedSoundPlayer(ISoundPlayer soundPlayer, SoundSource source)
        {
            this.soundPlayer = soundPlayer;
            this.source = source;
            this.IsEnabled = true;
        }

        public bool Play(SoundEffect sound)
        {
            // Passing None means the wrapper's own source is used.
            return this.Play(sound, SoundSource.None);
        }

        public bool Play(SoundEffect sound, SoundSource source)
        {
            if (this.IsEnabled)
            {
                // None acts as "no override," so a sound can never be forwarded with None unless
                // the wrapper's own source is None.
                SoundSource effectiveSource = (source != SoundSource.None) ? source : this.source;
                return this.soundPlayer.Play(sound, effectiveSource);
            }
            // A disabled wrapper reports true, the same as a played sound, so callers cannot tell
            // that the sound was skipped.
            return true;
        }

        public void Play(Music music)
        {
            this.soundPlayer.Play(music);
        }

        public void TogglePause(bool isPaused)
        {
            this.soundPlayer.TogglePause(isPaused);
        }

        // Properties
        public bool IsEnabled { get; set; }
    }
}
