/*
 * Creates voice channels as children of this component's object and gives them a shared playback
 * volume taken from the host profile.
 */
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Players.Profiles;
using UnityEngine;

namespace Bellalin.Unity.Assets.Sounds
{
    public class UnityVoiceChannelFactory : MonoBehaviour, IVoiceChannelFactory
    {
        private const int DefaultVoiceVolume = 7;
        public GameObject VoiceChannelPrefab;
        public IPlayerProfile Host { get; set; }

        public float VoiceVolume
        {
            // Divides by ten: the default 7 used when no host is set gives 0.7, and a profile
            // value of 0 silences every channel.
            get { return ((Host != null ? Host.VoiceVolume : DefaultVoiceVolume)/10f); }
        }

        public IVoiceChannel CreateVoiceChannel(uint voiceSampleRate)
        {
            var voice = Instantiate(VoiceChannelPrefab);

            // Passing false keeps the prefab's local transform instead of its world position.
            voice.transform.SetParent(transform, false);

            return new UnityVoiceChannel(voice, voiceSampleRate, this);
        }
    }
}
