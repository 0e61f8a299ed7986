/*
 * Converts cells of Google2u sheet rows, read as text through GetStringData, into enums, numbers,
 * booleans, localization ids, UTC dates, colors and Unity assets. Each helper reports bad or
 * missing data through LogError or LogWarning, which write to the Unity console, append a LogItem
 * to the shared Log and bump a counter, then returns a fallback such as 0, false, the enum's zero
 * value or null. StartImportLogging clears log and counters, so afterwards they describe only that
 * pass. Optional-cell flags let callers choose whether an empty cell counts as an error.
 */
using System.Collections.Generic;
using Google2u;
using System;
using UnityEngine;

namespace Game
{
    // Helper class for managing the Google Docs data import
    public static class Import
    {
        // LogType and Text
        public class LogItem
        {
            public enum LogType
            {
                Warning,
                Error,
            }
            public LogType type;
            public string message;

            /// <summary>
            /// Produces text such as "Error: " followed by the message, from the enum member name.
            /// </summary>
            public override string ToString()
            {
                return type.ToString() + ": " + message;
            }
        }

        // Path to common search path for SFX assets
        public const string defaultSfxSearchPath = "Assets/Game/Data/Audio";

        // Path to common search path for sprite assets
        public const string defaultSpriteSearchPath = "Assets/Game/Sprites";

        // Path to common search path for texture assets
        public const string defaultTextureSearchPath = "Assets/Game/Textures";

        // Internal
        private static List<LogItem> log;
        /// <summary>
        /// Counted since the last ResetLogCounters or StartImportLogging; each LogError or
        /// LogWarning call adds one, including those made by the parsing helpers below.
        /// </summary>
        public static int loggedErrorCount { get; private set; }
        public static int loggedWarningCount { get; private set; }

        // List of logged items
        public static List<LogItem> Log
        {
            get
            {
                // Created on first use, so logging works even if StartImportLogging was never
                // called.
                if (log == null)
                {
                    log = new List<LogItem>();
                }

                return log;
            }
        }

        // Start a log of the importing process
        public static void StartImportLogging()
        {
            // Resets both counters and empties the list; ResetLogCounters alone leaves earlier
            // items in Log.
            ResetLogCounters();
            Log.Clear();
        }

        // End importing process log
        public static void FinishImportLogging()
        {
        }

        public static void ResetLogCounters()
        {
            loggedErrorCount = 0;
            loggedWarningCount = 0;
        }

        // Log error message
        public static void LogError(string msg)
        {
            // Each error is written to the Unity console and also kept in Log, where it stays
            // until the next StartImportLogging.
            Debug.LogError(msg);
            Log.Add(new LogItem { type = LogItem.LogType.Error, message = msg });
            loggedErrorCount++;
        }

        // Log warning message
        public static void LogWarning(string msg)
        {
            Debug.LogWarning(msg);
            Log.Add(new LogItem { type = LogItem.LogType.Warning, message = msg });
            loggedWarningCount++;
        }

        // Assert method
        public static void Assert(bool condition, string msg)
        {
            if (condition == false)
            {
                // A null message is replaced by an empty string, leaving just the prefix.
                LogError("Import Assert failed: " + (msg != null ? msg : string.Empty));
            }
        }

        public static void AssertNonEmpty(string str, string msg = null)
        {
            Assert(string.IsNullOrEmpty(str) == false, msg != null ? msg : "Import AssertNonEmpty failed / string is null or empty!");
        }

        /// <summary>
        /// An empty cell fails without logging when isNonEmptyRequired is false, and allowFailure
        /// suppresses all logging. On failure value keeps whatever the caller passed in. A
        /// non-empty unparsable cell with allowFailure false logs twice, once from the string
        /// overload and once here.
        /// </summary>
        public static bool TryParseEnum<EnumType>(IGoogle2uRow row, string id, ref EnumType value, bool isNonEmptyRequired = true, bool allowFailure = false)
        {
            string text = row.GetStringData(id);

            if (text == string.Empty || TryParseEnum<EnumType>(text, ref value, allowFailure) == false)
            {
                if (allowFailure == false && (text != string.Empty || isNonEmptyRequired == true))
                {
                    LogError("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id +
                                "' which cannot be interpreted as type '" + typeof(EnumType).ToString() + "'!");
                }

                return false;
            }

            return true;
        }

        public static bool TryParseEnum<EnumType>(string text, ref EnumType value, bool allowFailure = false)
        {
            if (text != string.Empty)
            {
                try
                {
                    // Enum.Parse matches member names case-sensitively and also accepts numeric
                    // text such as "2", even when no member has that value.
                    value = (EnumType)Enum.Parse(typeof(EnumType), text);
                    return true;
                }
                catch (ArgumentException)
                {
                    // Unable to parse string
                    if (allowFailure == false)
                    {
                        LogError("Unable to parse enumeration of type '" + typeof(EnumType).ToString() + "' from string '" + text + "'");
                    }
                }
            }

            // Empty text returns false without logging.
            return false;
        }

        public static EnumType ParseEnum<EnumType>(IGoogle2uRow row, string id, bool allowFailure = false)
        {
            string text = row.GetStringData(id);
            return ParseEnum<EnumType>(text, allowFailure);
        }

        public static EnumType ParseEnum<EnumType>(string text, bool allowFailure = false)
        {
            // Starts from the enum's zero value, which is returned unchanged when the text is
            // empty or cannot be parsed; the cast through object works for enums backed by int.
            EnumType value = (EnumType)(object)0;
            TryParseEnum<EnumType>(text, ref value, allowFailure);
            return value;
        }

        public static string CheckedLocalization(IGoogle2uRow row, string id, bool isNonEmptyRequired = true, bool shouldClearNonExistentLocId = false)
        {
            string text = row.GetStringData(id);

            // A missing id is logged but still returned unless shouldClearNonExistentLocId is set;
            // an empty cell is logged only when isNonEmptyRequired is true.
            if (text == string.Empty || Localization.Exists(text) == false)
            {
                if (text != string.Empty || isNonEmptyRequired == true)
                {
                    LogError("Row '" + row.ToString() + "' localization for id '" + text + "' does not exist!");
                }

                if (shouldClearNonExistentLocId == true)
                {
                    text = string.Empty;
                }
            }

            return text;
        }

        public static string CheckedLocalization(string locId)
        {
            // Unlike the row overload, an empty id always counts as an error.
            if (locId == string.Empty || Localization.Exists(locId) == false)
            {
                LogError("Localization for id '" + locId + "' does not exist!");
            }

            return locId;
        }

        public static DateTimeInParts UtcDateTimeInParts(IGoogle2uRow row, string dateId, string timeId)
        {
            string dateString = row.GetStringData(dateId);
            string timeString = row.GetStringData(timeId);

            // Parsing still goes ahead after this error, so an empty cell can add a second error
            // from the validity check below.
            if (string.IsNullOrEmpty(dateString) || string.IsNullOrEmpty(timeString))
            {
                LogError("Empty strings for DateTimeInParts on row '" + row.ToString() + "'!");
            }

            DateTimeInParts dateTimeInParts = DateTimeInParts.FromUtcDateAndTimeStrings(dateString, timeString);

            if (dateTimeInParts.IsValid() == false)
            {
                LogError("Invalid data for DateTimeInParts on row '" + row.ToString() + "'!");
            }

            return dateTimeInParts;
        }

        public static DateTimeRangeInParts UtcDateTimeRangeInParts(IGoogle2uRow row, string startDateId, string startTimeId, string endDateId, string endTimeId)
        {
            DateTimeInParts start = UtcDateTimeInParts(row, startDateId, startTimeId);
            DateTimeInParts end = UtcDateTimeInParts(row, endDateId, endTimeId);
            // Each end goes through UtcDateTimeInParts on its own, so one row can log up to four
            // errors here.
            return new DateTimeRangeInParts(start, end);
        }

        /// <summary>
        /// An empty or unparsable cell becomes 0 before the range check, so clamping still applies:
        /// with requiredMinValue 1, an empty optional cell logs no parse error but is raised to 1
        /// with a range error. Text "250" with requiredMaxValue 100 logs and returns 100.
        /// </summary>
        public static int Int(IGoogle2uRow row, string id, int requiredMinValue = Int32.MinValue, int requiredMaxValue = Int32.MaxValue, bool isNonEmptyRequired = true)
        {
            string text = row.GetStringData(id);
            int value = 0;

            if (text == string.Empty || int.TryParse(text, out value) == false)
            {
                if (text != string.Empty || isNonEmptyRequired == true)
                {
                    LogError("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id +
                                "' which cannot be interpreted as type int!");
                }

                value = 0;
            }

            if (value < requiredMinValue)
            {
                LogError("Entry '" + text + "' for column id '" + id + "' has value " + value + " which is less than required minimum " + requiredMinValue +
                            ". Setting value to " + requiredMinValue + ".");

                value = requiredMinValue;
            }

            if (value > requiredMaxValue)
            {
                LogError("Entry '" + text + "' for column id '" + id + "' has value " + value + " which is more than required maximum " + requiredMaxValue +
                            ". Setting value to " + requiredMaxValue + ".");

                value = requiredMaxValue;
            }

            return value;
        }

        public static double Double(IGoogle2uRow row, string id)
        {
            string text = row.GetStringData(id);
            // In the condition below && binds tighter than ||, so the cell fails only when it is
            // empty or both parses fail; text like "1.5" is taken by the invariant-culture parse
            // first.
            double value = 0.0;

            // Always errors on empty, unlike Int. The sheets' cells have a decimal point; a value
            // that its row keeps as a number comes back in the current culture, which is tried next.
            if (text == string.Empty ||
                double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) == false &&
                double.TryParse(text, out value) == false)
            {
                LogError("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id +
                            "' which cannot be interpreted as type double!");

                value = 0.0;
            }

            return value;
        }

        public static float Float(IGoogle2uRow row, string id)
        {
            // Narrows the double, so digits beyond float precision are rounded, and parse errors
            // are reported as type double.
            return (float)Double(row, id);
        }

        public static bool Boolean(IGoogle2uRow row, string id)
        {
            string text = row.GetStringData(id).ToLower();
            bool value = false;

            // Bad or empty cells are only warnings here and yield false; bool.TryParse accepts
            // only "true" or "false", so "yes" or "1" is rejected.
            if (text == string.Empty || bool.TryParse(text, out value) == false)
            {
                LogWarning("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id +
                            "' which cannot be interpreted as type bool!");

                value = false;
            }

            return value;
        }

        public static string String(IGoogle2uRow row, string id)
        {
            // This is here just for consistency
            return row.GetStringData(id);
        }

        public static AudioClipWithProperties SfxAsset(IGoogle2uRow row, string id, string searchPath = defaultSfxSearchPath, bool isNullOkForEmpty = false)
        {
            // Shares ImportAsset's empty-cell and missing-asset handling, using the audio search
            // path by default.
            return ImportAsset<AudioClipWithProperties>(row, id, searchPath, isNullOkForEmpty);
        }

        public static Sprite SpriteAsset(IGoogle2uRow row, string id, string searchPath = defaultSpriteSearchPath, bool isNullOkForEmpty = false)
        {
            string text = row.GetStringData(id);

            if (text == string.Empty)
            {
                // Empty (but valid) entry -> Any code using the row value should check for null
                if (isNullOkForEmpty == false)
                {
                    LogError("Row '" + row.ToString() + "' for column id '" + id +
                                "' is empty which is not valid for importing Sprite asset!");
                }

                return null;
            }

            // Sprites go through AssetUtils.FindSpriteAsset rather than the generic FindAsset used
            // by ImportAsset; the empty and missing rules otherwise match ImportAsset.
            Sprite sprite = AssetUtils.FindSpriteAsset(text, searchPath);

            if (sprite == null)
            {
                LogError("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id +
                            "': Cannot find Sprite asset '" + text + "' from path '" + searchPath + "'!");
            }

            return sprite;
        }

        /// <summary>
        /// Reads sprites from the columns with given prefix, iterating the columns until it finds an empty one.
        /// </summary>
        public static List<Sprite> SpriteAssetList(IGoogle2uRow row, string idPrefix, string searchPath = defaultSpriteSearchPath)
        {

            List<Sprite> spriteList = new List<Sprite>();

            // The first column is named by the prefix alone, later ones by the prefix plus 2, 3
            // and so on. Example: with "icon" and "icon2" filled and "icon3" empty, at most two
            // sprites are returned.
            Sprite firstSprite = SpriteAsset(row, idPrefix/*_1 is implicit*/, searchPath, false);
            // If the first column is empty or its sprite is missing, an error is logged and the
            // list stays empty without reading later columns.
            if (firstSprite != null)
            {
                spriteList.Add(firstSprite);

                int n = 2;
                while (true)
                {
                    string spriteName = row.GetStringData(idPrefix + n);

                    if (spriteName != string.Empty)
                    {
                        Sprite sprite = AssetUtils.FindSpriteAsset(spriteName, searchPath);
                        if (sprite != null)
                        {
                            spriteList.Add(sprite);
                        }
                        else
                        {
                            // A missing sprite is logged and skipped, and the scan goes on to the
                            // next column, so the list can be shorter than the number of filled
                            // columns.
                            Import.LogError("No sprite found with name '" + spriteName + "' for row '" + row.ToString() + "'!");
                        }
                    }
                    else
                    {
                        break; // We're done.
                    }

                    ++n;
                }
            }

            return spriteList;
        }

        public static Texture2D Texture2DAsset(IGoogle2uRow row, string id, string searchPath = defaultTextureSearchPath, bool isNullOkForEmpty = false)
        {
            return ImportAsset<Texture2D>(row, id, searchPath, isNullOkForEmpty);
        }

        public static T ImportAsset<T>(IGoogle2uRow row, string id, string searchPath, bool isNullOkForEmpty = false)
            where T : UnityEngine.Object
        {
            string text = row.GetStringData(id);

            if (text == string.Empty)
            {
                // Empty (but valid) entry -> Any code using the row value should check for null
                if (isNullOkForEmpty == false)
                {
                    LogError("Row '" + row.ToString() + "' for column id '" + id +
                                "' is empty which is not valid for importing " + typeof(T).Name + " asset!");
                }

                return null;
            }

            T asset = AssetUtils.FindAsset<T>(text, searchPath);

            // A named but missing asset is also logged and comes back as null.
            if (asset == null)
            {
                LogError("Row '" + row.ToString() + "' has entry '" + text + "' for column id '" + id + "': Cannot find " + typeof(T).Name + " asset '" + text + "' from path '" + searchPath + "'!");
            }

            return asset;
        }

        public static T FindAsset<T>(string name, string searchPath)
            where T : UnityEngine.Object
        {
            T asset = AssetUtils.FindAsset<T>(name, searchPath);

            if (asset == null)
            {
                // Without a row, the message names only the asset and its type.
                LogError("Can't find asset '" + name + "' of type " + typeof(T).ToString() + "!");
            }

            return asset;
        }

        // Parse html color {#RRGGBBAA, #RRGGBB, RRGGBB}
        public static bool TryParseHtmlColor(string htmlColor, out Color color)
        {
            // color stays white whenever false is returned.
            color = Color.white;

            if (htmlColor.Length == 0)
            {
                return false;
            }

            byte red = 0, green = 0, blue = 0;
            byte alpha = 255;

            // A leading '#' is skipped; the next six characters must be hex pairs for red, green
            // and blue, and shorter text fails when Substring throws.
            int offset = (htmlColor[0] == '#') ? 1 : 0;

            try
            {
                red = byte.Parse(htmlColor.Substring(offset, 2), System.Globalization.NumberStyles.HexNumber);
                green = byte.Parse(htmlColor.Substring(offset + 2, 2), System.Globalization.NumberStyles.HexNumber);
                blue = byte.Parse(htmlColor.Substring(offset + 4, 2), System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                return false;
            }

            // Optional final two digits
            try
            {
                // Alpha is read from the next pair when present; a missing or invalid pair leaves
                // it opaque at 255, and characters beyond it are ignored. Example: "#FF8000" gives
                // red 255, green 128, blue 0, alpha 255.
                alpha = byte.Parse(htmlColor.Substring(offset + 6, 2), System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                alpha = 255;
            }

            // Color32's byte channels convert to Color's 0 to 1 floats by dividing by 255, so 128
            // becomes about 0.502.
            color = new Color32(red, green, blue, alpha);
            return true;
        }

        public static float[] ParseFloatArray(FiendStatsRow rowData, string prefix)
        {
            List<float> parsedInts = new List<float>();

            int iterationIndex = 0;

            while (true)
            {
                // Columns run prefix+0, prefix+1 and so on, starting at 0 unlike SpriteAssetList;
                // the first empty or unparsable cell ends the array without logging, so "1.5", "",
                // "2" yields one element. float.TryParse reads with the current culture.
                string boostGroupValue = rowData.GetStringData(prefix + iterationIndex);
                float value = 0.0f;

                if (boostGroupValue != string.Empty && float.TryParse(boostGroupValue, out value))
                {
                    parsedInts.Add(value);
                }
                else
                {
                    break;  //assume we've got 'em all and stop trying
                }

                iterationIndex += 1;
            }

            return parsedInts.ToArray();
        }

        public static void ValidateTimeStamp(string timeStamp, string errorMessage)
        {
            // A null or empty timestamp passes; only non-empty text that is not a whole number
            // fitting in a long is logged, with the caller's message.
            if (!string.IsNullOrEmpty(timeStamp))
            {
                long time = 0;

                if (!long.TryParse(timeStamp, out time))
                {
                    LogError(errorMessage);
                }
            }
        }
    }
}
