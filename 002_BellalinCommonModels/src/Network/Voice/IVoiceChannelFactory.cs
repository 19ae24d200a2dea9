/*
 * Creates a voice channel for a given sample rate.
 */
namespace Bellalin.Common.Models.Network.Voice
{
    public interface IVoiceChannelFactory
    {
        IVoiceChannel CreateVoiceChannel(uint voiceSampleRate);
    }
}
