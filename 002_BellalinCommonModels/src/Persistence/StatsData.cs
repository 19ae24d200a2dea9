/*
 * Persisted snapshot of stat values keyed by StatType. Create reads a value for every index from 0
 * to 943 out of an IStatTracker, and the dictionary uses StatTypeComparer for its keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public class StatsData
    {
        public const string CurrentVersion = "1";

        public StatsData()
        {
            // The custom comparer is given here, so dictionaries built by this constructor compare
            // keys with StatTypeComparer.
            Stats = new Dictionary<StatType, int>(StatTypeComparer.Instance);
        }

        [DataMember]
        public Dictionary<StatType, int> Stats { get; set; }

        [DataMember]
        public string Version { get; set; }

        public static StatsData Create(IStatTracker statTracker)
        {
            var data = new StatsData();

            const int statCount = 944;
            // Each integer is cast to StatType and queried in turn, so the snapshot holds 944
            // entries; indexer assignment overwrites rather than throwing on a repeated key.
            for (int i = 0; i < statCount; i++)
            {
                var stat = (StatType)i;
                data.Stats[stat] = statTracker.Get(stat);
            }

            data.Version = CurrentVersion;

            return data;
        }
    }
}
