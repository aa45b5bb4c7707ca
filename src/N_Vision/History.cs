/*
 * Keeps a fixed ring of ten snapshots of editor settings, each stored as 44 strings in one row of
 * a two-dimensional array. addtoHistory writes the row at the current slot, then advances the slot
 * and wraps it to 0 after 9, so the eleventh call overwrites the first entry.
 */
using System;
using System.Drawing;

namespace N_Vision
{
    class History
    {
        /// <summary>
        /// Rows are slots 0 to 9 and columns 0 to 43, in the fixed order written by addtoHistory;
        /// rows that have never been written hold nulls.
        /// </summary>
        public string[,] historyItems;
        /// <summary>
        /// Index of the next row to write; once all ten rows are filled, it points at the oldest
        /// entry, and the newest is the slot before it, modulo ten.
        /// </summary>
        public int availableHistorySlot = 0;




        public History()
        {
            // All ten rows are allocated up front, so memory does not grow as entries are added.
            this.historyItems = new string[10, 44];
        }


        /// <summary>
        /// Column order does not follow parameter order everywhere. For example, recPosH goes to 32
        /// before recPosW at 33, and panelW goes to 37 although panelH comes first in the parameter
        /// list.
        /// </summary>
        public void addtoHistory(string curFileName, string curModuleLocation, string curModuleBaseFile, string curModuleDecorFile, int decorLocationW, int decorLocationH,
       string headerFontFile, Color headerFontColor, float headerFontSize, float headerLocationW, float headerLocationH, string subFontFile, Color subFontColor,
       float subFontSize, float subLocationW, float subLocationH, string bodyFontFile, Color bodyFontColor, float bodyFontSize, float bodyLocationW, float bodyLocationH,
       string headerText, string subText, string bodyText, bool bodyTextRotation, bool headerTextRotation, bool subTextRotation, int blendOps, int brightness,
       int decorBrightness, bool duplicateImage, bool drawRec, int recPosH, int recPosW, int recW, int recH, Color recColor, int panelH, int panelW, DateTime time, int tint, int recSelection,
       int userImageBrightness, bool mixImage)
        {
            this.historyItems[this.availableHistorySlot, 0] = curFileName;
            this.historyItems[this.availableHistorySlot, 1] = curModuleLocation;
            this.historyItems[this.availableHistorySlot, 2] = curModuleBaseFile;
            this.historyItems[this.availableHistorySlot, 3] = curModuleDecorFile;
            this.historyItems[this.availableHistorySlot, 4] = decorLocationW.ToString();
            this.historyItems[this.availableHistorySlot, 5] = decorLocationH.ToString();
            this.historyItems[this.availableHistorySlot, 6] = headerFontFile;
            // Colors are kept as their ARGB integer in text form, so
            // Color.FromArgb(int.Parse(value)) rebuilds the same color.
            this.historyItems[this.availableHistorySlot, 7] = headerFontColor.ToArgb().ToString();
            // float.ToString uses the current culture, so the decimal separator depends on the
            // machine's settings.
            this.historyItems[this.availableHistorySlot, 8] = headerFontSize.ToString();
            this.historyItems[this.availableHistorySlot, 9] = headerLocationW.ToString();
            this.historyItems[this.availableHistorySlot, 10] = headerLocationH.ToString();
            this.historyItems[this.availableHistorySlot, 11] = subFontFile;
            this.historyItems[this.availableHistorySlot, 12] = subFontColor.ToArgb().ToString();
            this.historyItems[this.availableHistorySlot, 13] = subFontSize.ToString();
            this.historyItems[this.availableHistorySlot, 14] = subLocationW.ToString();
            this.historyItems[this.availableHistorySlot, 15] = subLocationH.ToString();
            this.historyItems[this.availableHistorySlot, 16] = bodyFontFile;
            this.historyItems[this.availableHistorySlot, 17] = bodyFontColor.ToArgb().ToString();
            this.historyItems[this.availableHistorySlot, 18] = bodyFontSize.ToString();
            this.historyItems[this.availableHistorySlot, 19] = bodyLocationW.ToString();
            this.historyItems[this.availableHistorySlot, 20] = bodyLocationH.ToString();
            // Text is stored as given, including null.
            this.historyItems[this.availableHistorySlot, 21] = (headerText);
            this.historyItems[this.availableHistorySlot, 22] = (subText);
            this.historyItems[this.availableHistorySlot, 23] = (bodyText);
            this.historyItems[this.availableHistorySlot, 24] = bodyTextRotation.ToString();
            this.historyItems[this.availableHistorySlot, 25] = headerTextRotation.ToString();
            this.historyItems[this.availableHistorySlot, 26] = subTextRotation.ToString();
            this.historyItems[this.availableHistorySlot, 27] = blendOps.ToString();
            this.historyItems[this.availableHistorySlot, 28] = brightness.ToString();
            this.historyItems[this.availableHistorySlot, 29] = decorBrightness.ToString();
            this.historyItems[this.availableHistorySlot, 30] = duplicateImage.ToString();
            this.historyItems[this.availableHistorySlot, 31] = drawRec.ToString();
            this.historyItems[this.availableHistorySlot, 32] = recPosH.ToString();
            this.historyItems[this.availableHistorySlot, 33] = recPosW.ToString();
            this.historyItems[this.availableHistorySlot, 34] = recW.ToString();
            this.historyItems[this.availableHistorySlot, 35] = recH.ToString();
            this.historyItems[this.availableHistorySlot, 36] = recColor.ToArgb().ToString();
            // Width goes into 37 and height into 38, the reverse of their parameter order.
            this.historyItems[this.availableHistorySlot, 37] = panelW.ToString();
            this.historyItems[this.availableHistorySlot, 38] = panelH.ToString();
            // Uses the current culture's default DateTime format, which drops fractions of a
            // second.
            this.historyItems[this.availableHistorySlot, 39] = time.ToString();
            this.historyItems[this.availableHistorySlot, 40] = tint.ToString();
            this.historyItems[this.availableHistorySlot, 41] = recSelection.ToString();
            this.historyItems[this.availableHistorySlot, 42] = userImageBrightness.ToString();
            this.historyItems[this.availableHistorySlot, 43] = mixImage.ToString();

            // Example: after row 9 is written, the slot becomes 10, the check below sees 10 > 9,
            // and the next write goes to row 0.
            this.availableHistorySlot++;
            if (this.availableHistorySlot > 9)
            {
                this.availableHistorySlot = 0;
            }

        }
    }
}
