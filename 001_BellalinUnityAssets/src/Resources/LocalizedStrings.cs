/*
 * Parses pipe-separated localization text into lookup tables keyed by StringId. The constructor
 * reads line by line: lines starting with ### switch the current section, which starts as Normal,
 * and every other line becomes an entry of that section. Plain sections store one string per id.
 * The two platform sections store an empty Strings entry plus an array of per-platform variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Input;

namespace Bellalin.Unity.Assets.Resources
{
    using UnityEngine;
    using System.Collections.Generic;
    using System.IO;

	using System.Diagnostics;
    using UnityDebug = UnityEngine.Debug;

	public sealed class LocalizedStrings
	{
		/// <summary>
		/// Selects which table later entry lines go to, and it changes only on ### header lines.
		/// </summary>
		private enum CurrentSection
		{
			Singles,
			Zeros,
			Normal,
			PlatformInputType,
            PlatformNetworkSpecific
		}

        /// <summary>
        /// All five tables are keyed through StringIdComparer. Strings also receives empty entries
        /// for platform-specific ids.
        /// </summary>
        public readonly Dictionary<StringId, string> Strings = new Dictionary<StringId, string>(StringIdComparer.Instance);
        public readonly Dictionary<StringId, string> Zeros = new Dictionary<StringId, string>(StringIdComparer.Instance);
        public readonly Dictionary<StringId, string> Singles = new Dictionary<StringId, string>(StringIdComparer.Instance);
        public readonly Dictionary<StringId, string[]> PlatformInputTypeSpecific = new Dictionary<StringId, string[]>(StringIdComparer.Instance);
        public readonly Dictionary<StringId, string[]> PlatformNetworkSpecific = new Dictionary<StringId, string[]>(StringIdComparer.Instance);


        public LocalizedStrings(string rawText)
        {
            CurrentSection currentSection = CurrentSection.Normal;
			
			using (StringReader sr = new StringReader(rawText))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					if (line.StartsWith("###"))
					{
						currentSection = ProcessSectionHeader(currentSection, line);
					}
					else
					{
						ProcessEntry(currentSection, line.Split('|'));
					}
				}
			}
        }

		static CurrentSection ProcessSectionHeader(CurrentSection currentState, string line)
		{
			// Headers are matched by substring in this order, so the first contained name wins,
			// and an unknown header throws.
			if(line.Contains("Singles"))
			{
				currentState = CurrentSection.Singles;
			}
			else if(line.Contains("Zeros"))
			{
				currentState = CurrentSection.Zeros;
			}
			else if(line.Contains("Normal"))
			{
				currentState = CurrentSection.Normal;
			}
			else if(line.Contains("PlatformInputType"))
			{
				currentState = CurrentSection.PlatformInputType;
			}
            else if (line.Contains("PlatformNetworkSpecific"))
            {
                currentState = CurrentSection.PlatformNetworkSpecific;
            }
            else
            {
                throw new ArgumentOutOfRangeException("Unexpected section: " + line);
            }

			return currentState;
		}

        void ProcessEntry(CurrentSection section, string[] columns)
        {
            int id = -1;
            // Every non-header line, a blank one included, must start with an integer id or
            // construction throws. A repeated id overwrites the earlier value.
            if (!int.TryParse(columns[0], out id))
            {
                throw new ArgumentOutOfRangeException("Cannot convert column to StringId: {0}", columns[0]);
            }

            StringId key = (StringId)id;

			switch(section)
			{
			case CurrentSection.Singles:
                // <newline> markers become real line breaks, and a line without a second column
                // throws.
                this.Singles[key] = columns[1].Replace("<newline>", "\n");
				break;
			case CurrentSection.Zeros:
                this.Zeros[key] = columns[1].Replace("<newline>", "\n");
				break;
			case CurrentSection.Normal:
                this.Strings[key] = columns[1].Replace("<newline>", "\n");
				break;
			case CurrentSection.PlatformInputType:
                // An empty Strings entry is stored alongside the per-platform array. For 42|A|B|C,
                // Strings[42] is empty and the array is {A, B, C}, with column i at index i - 1.
                this.Strings[key] = string.Empty;

				string[] platformValues = new string[columns.Length - 1];
				for (int i = 1; i < columns.Length; ++i)
				{
                    platformValues[i - 1] = columns[i].Replace("<newline>", "\n");
				}
                this.PlatformInputTypeSpecific[key] = platformValues;
				break;
            case CurrentSection.PlatformNetworkSpecific:
                this.Strings[key] = string.Empty;

				string[] platformValuesNetwork = new string[columns.Length - 1];
				for (int i = 1; i < columns.Length; ++i)
				{
                    platformValuesNetwork[i - 1] = columns[i].Replace("<newline>", "\n");
				}
                this.PlatformNetworkSpecific[key] = platformValuesNetwork;
                break;
            default:
                break;
            }
        }
    }
}
