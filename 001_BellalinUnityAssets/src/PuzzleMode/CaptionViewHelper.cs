using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Static lookups that give each cutscene speaker a caption background colour and a text colour
    /// to draw on top of it.
    /// </summary>
    public static class CaptionViewHelper
    {
        /// <summary>
        /// Channels are written as 0–255 values divided by 255 because Color takes floats from 0 to
        /// 1, so 160/255 is about 0.627. The three-argument constructor leaves alpha at 1. Several
        /// speakers share the same colour, so editing one line changes only that speaker.
        /// </summary>
        public static Color GetColorFor(Speaker speaker)
        {
            switch (speaker)
            {
                case Speaker.BUno:
                    return new Color(167f / 255f, 97f / 255f, 55f / 255f);
                case Speaker.Shan:
                    return new Color(167f / 255f, 97f / 255f, 55f / 255f);
                case Speaker.Finn:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Jake:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Kissum:
                    return new Color(167f / 255f, 97f / 255f, 55f / 255f);
                case Speaker.Brett:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Molter:
                    return new Color(236f / 255f, 149f / 255f, 186f / 255f);
                case Speaker.Pincha:
                    return new Color(236f / 255f, 149f / 255f, 186f / 255f);
                case Speaker.Emmerson:
                    return new Color(236f / 255f, 149f / 255f, 186f / 255f);
                case Speaker.Emerson:
                    return new Color(181f / 255f, 130f / 255f, 147f / 255f);
                case Speaker.Chuck:
                    return new Color(80f / 255f, 49f / 255f, 28f / 255f);
                case Speaker.Bisel:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Joss:
                    return new Color(223f / 255f, 180f / 255f, 52f / 255f);
                case Speaker.Finch:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Blake:
                    return new Color(211f / 255f, 124f / 255f, 13f / 255f);
                case Speaker.Neon:
                    return new Color(92f / 255f, 138f / 255f, 202f / 255f);
                case Speaker.Newton:
                    return new Color(74f / 255f, 71f / 255f, 62f / 255f);
                case Speaker.Mathew:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Farley:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Hagle:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Amicia:
                    return new Color(227f / 255f, 48f / 255f, 48f / 255f);
                case Speaker.Prue:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Alice:
                    return new Color(74f / 255f, 40f / 255f, 148f / 255f);
                case Speaker.Fletcher:
                    return new Color(212f / 255f, 108f / 255f, 8f / 255f);
                case Speaker.Mileva:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Editor:
                    return new Color(160f / 255f, 203f / 255f, 109f / 255f);
                case Speaker.Sally:
                    return new Color(92f / 255f, 138f / 255f, 202f / 255f);
            }

            // Any Speaker value without a case, including values added to the enum later, falls
            // back to a dark grey of 64/255, about 0.251, on every channel.
            return new Color(64f / 255f, 64f / 255f, 64f / 255f);
        }

        /// <summary>
        /// Should be read together with GetColorFor. Every speaker given black text here has the
        /// light green (160, 203, 109) or pink (236, 149, 186) background. Changing a background
        /// colour may also mean changing the text colour here.
        /// </summary>
        public static Color GetTextColorFor(Speaker speaker)
        {
            switch (speaker)
            {
                case Speaker.Finn:
                    return Color.black;
                case Speaker.Jake:
                    return Color.black;
                case Speaker.Brett:
                    return Color.black;
                case Speaker.Molter:
                    return Color.black;
                case Speaker.Pincha:
                    return Color.black;
                case Speaker.Emmerson:
                    return Color.black;
                case Speaker.Bisel:
                    return Color.black;
                case Speaker.Finch:
                    return Color.black;
                // Covers all unlisted speakers, including those that get the fallback grey
                // background.
                default:
                    return Color.white;
            }
        }

    }
}
