using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// Holds the local profiles in the order they were added; the first one is the primary
    /// profile. The last manager created is reachable through Instance.
    /// </summary>
    public class PlayerProfileManager : IPlayerProfileManager
    {
        private readonly List<IPlayerProfile> profiles = new List<IPlayerProfile>();

        public PlayerProfileManager()
        {
            // Each construction takes over Instance; an earlier manager stays reachable only
            // through its own reference, and Dispose leaves Instance pointing here.
            Instance = this;
        }

        public static PlayerProfileManager Instance { get; private set; }

        public event EventHandler ProfilesChanged;

        public bool PartyMode { get; set; }

        public IEnumerable<IPlayerProfile> Profiles
        {
            // This is the live list, not a copy, so adding or removing a profile while a caller
            // enumerates it makes the enumeration throw.
            get { return this.profiles; }
        }

        public IPlayerProfile PrimaryProfile
        {
            get { return this.profiles.Count > 0 ? this.profiles[0] : null; }
        }

        public void AddProfile(IPlayerProfile profile)
        {
            this.profiles.Add(profile);
            this.OnProfilesChanged();
        }

        public void RemoveProfile(IPlayerProfile profile)
        {
            if (this.profiles.Remove(profile))
            {
                this.OnProfilesChanged();
            }
        }

        public bool Contains(IPlayerProfile profile)
        {
            return this.profiles.Contains(profile);
        }

        public void ReplaceProfile(IPlayerProfile oldProfile, IPlayerProfile newProfile)
        {
            // The new profile takes the old one's index, so replacing the primary keeps the
            // replacement primary. If the old profile is not found, the new one is appended. A
            // null newProfile only removes. ProfilesChanged fires even when nothing changed.
            int index = this.profiles.IndexOf(oldProfile);
            if (index >= 0)
            {
                this.profiles.RemoveAt(index);
            }

            if (newProfile != null)
            {
                this.profiles.Insert(index >= 0 ? index : this.profiles.Count, newProfile);
            }

            this.OnProfilesChanged();
        }

        public void Dispose()
        {
            foreach (IPlayerProfile profile in this.profiles)
            {
                profile.Dispose();
            }

            this.profiles.Clear();
        }

        private void OnProfilesChanged()
        {
            if (this.ProfilesChanged != null)
            {
                this.ProfilesChanged(this, EventArgs.Empty);
            }
        }
    }
}
