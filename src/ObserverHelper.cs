/*
 * Reads a captured log image into numbers. A fixed region around an anchor point is cropped, and a
 * header line and five labelled rows are cut from it, enlarged, grayed, turned into text and
 * parsed. MarketValueFromMvBitmap drives the whole path, using CropLog for the region and
 * ParseAmount for the suffixed amounts, and writes the results into the Observer it was given. A
 * header whose match is 0 or already in m_SeenHashes is skipped, and that list is cleared when the
 * clock hour differs from the hour of the previous call. Rejected reads return a separate Observer
 * holding only the image and sometimes a status code, while the six static bitmaps keep copies of
 * the last processed header and rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace @void
{
    /// <summary>
    /// เก็บ ข้อมูล mining log ทั้งหมด
    /// </summary>
    struct ClientHelper
    {
        /// <summary>
        /// Holds one marker's position and color plus the raw log fields. The constructor copies each argument into the field
        /// of the same position without checking it.
        /// </summary>
        public ClientHelper(float x, float y, int color
            , int itemId, int itemState, int colorIndex, DateTime entryTime, long createdId )
        {
            ConfigurationQueue.VerifyAdvisor();
            DescriptorX = x;
            DescriptorY = y;
            DescriptorColor = color;
            ItemId = itemId;
            ItemState = itemState;
            ColorIndex = colorIndex;
            EntryTime = entryTime;
            CreatedId = createdId;
        }

        public float DescriptorX;
        public float DescriptorY;
        public int DescriptorColor;
        public int ItemId;
        public int ItemState;
        public int ColorIndex;
        public DateTime EntryTime;
        public long CreatedId;
    }

    /// <summary>
    /// เก็บ ข้อมูล quality
    /// </summary>
    struct ObjectHelper
    {
        /// <summary>
        /// Groups a position and a size with one color value. Nothing here checks their order or
        /// their range.
        /// </summary>
        public ObjectHelper(float x, float y, float size, int color)
        {
            ConfigurationQueue.VerifyAdvisor();
            LinkX = x;
            LinkY = y;
            LinkSize = size;
            LinkColor =color;
        }

        public float LinkX;
        public float LinkY;
        public float LinkSize;
        public int LinkColor;
    }

    /// <summary>
    /// เก็บ ข้อมูล เป็นของ market
    /// </summary>
    struct ContextHelper
    {
        /// <summary>
        /// Takes the same position, size and color as ObjectHelper and IssuerHelper plus two more
        /// floats, u and v, all copied as given.
        /// </summary>
        public ContextHelper(float x, float y, float size, int color, float u, float v)
        {
            ConfigurationQueue.VerifyAdvisor();
            VertexX = x;
            VertexY = y;
            VertexSize = size;
            VertexColor = color;
            VertexU = u;
            VertexV = v;
        }

        public float VertexX;
        public float VertexY;
        public float VertexSize;
        public int VertexColor;
        public float VertexU;
        public float VertexV;
    }

    /// <summary>
    /// เก็บ ข้อมูล world time
    /// </summary>
    struct CreatorHelper
    {
        /// <summary>
        /// The third value is a long, the same type as the CreatedId field in ClientHelper.
        /// </summary>
        public CreatorHelper(float countryId, float areaId, long dateAddedUnixEpoch)
        {
            ConfigurationQueue.VerifyAdvisor();
            CountryId = countryId;
            AreaId = areaId;
            DateAddedUnixEpoch = dateAddedUnixEpoch;
        }

        public float CountryId;
        public float AreaId;
        public long DateAddedUnixEpoch;
    }

    /// <summary>
    /// เก็บ ข้อมูล target
    /// </summary>
    struct IssuerHelper
    {
        public IssuerHelper(float x, float y, float size, int color)
        {
            ConfigurationQueue.VerifyAdvisor();
            MarkerX = x;
            MarkerY = y;
            MarkerSize = size;
            MarkerColor = color;
        }

        public float MarkerX;
        public float MarkerY;
        public float MarkerSize;
        public int MarkerColor;
    }

    /// <summary>
    /// เก็บ ข้อมูล BitmapObjrct ของแต่ละสี
    /// </summary>
    class ObserverHelper
    {
        #region public static var

        /// <summary>
        /// เป็น class ที่เก็บ BitmapObjrct ของแต่ละสี
        /// </summary>
        public static Bitmap GoldPerMinImage;
        public static Bitmap MarketValueImage;
        public static Bitmap PowerupImage;
        public static Bitmap MaxGoldPerMinImage;
        public static Bitmap StatusImage;
        public static Bitmap HeaderImage;
        
        #endregion

        #region status var

        /// <summary>
        /// เป็น ข้อมูลใช้ในการ หา bitmap 
        /// </summary>
        internal static int m_CropLeft = 2;
        /// <summary>
        /// Together with m_CropLeft these margins set the crop around the anchor: 2 left, 12 above,
        /// 240 right and 131 below, giving a 242 by 143 box that the header and row offsets further
        /// down depend on.
        /// </summary>
        internal static int m_CropAbove = 12;
        internal static int m_CropRight = 240;
        internal static int m_CropBelow = 131;

        /// <summary>
        /// รายการ ของ ssbd ทั้งลิส เพื่อตรวจว่า มีการ เปลี่ยน ตัวชี้ วัด หรือยัง
        /// </summary>
        internal static List<int> m_SeenHashes = new List<int>();
        /// <summary>
        /// Compared only by Hour, so calls at 10:59 and 11:00 clear m_SeenHashes, while two calls a
        /// day apart at the same hour do not.
        /// </summary>
        internal static DateTime m_LastReadTime = DateTime.Now;

        #endregion

        public ObserverHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
        }

        static ObserverHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
        }

        /// <summary>
        /// ตัด bitmap ตาม จุด ที่ระบุ
        /// </summary>
        /// <param name="image"></param>
        /// <param name="point"></param>
        private static Bitmap CropLog(Bitmap image, Point point)
        {
            Bitmap crop = null;
            // Returns null unless the whole 242 by 143 box fits inside the image. For an 800 by
            // 600 image the anchor X must be 2 to 559 and Y 12 to 468; with X = 100 and Y = 50 the
            // box starts at (98, 38).
            if (point.X >= m_CropLeft && point.Y >= m_CropAbove && point.X < image.Width - m_CropRight && point.Y < image.Height - m_CropBelow)
            {
                crop = image.Clone(new Rectangle(point.X - m_CropLeft, point.Y - m_CropAbove, m_CropRight + m_CropLeft, m_CropBelow + m_CropAbove), image.PixelFormat);
            }
            return crop;
        }

        /// <summary>
        /// แปลง 4.5K หรือ 6K ให้เป็น ตัวเลข float
        /// </summary>
        /// <param name="text"></param>
        internal static float ParseAmount(string text)
        {
            // Only the last characters pick the multiplier, but Replace removes every occurrence.
            // "4.5K" becomes 4.5 × 1000 = 4500, "6G" becomes 6000000 and "12.0" becomes 12, while
            // any other ending, such as "450", returns 0 before parsing. A null text throws at
            // EndsWith.
            float amount = 0.0f;
            int multiplier = 1;
            if (text.EndsWith("G"))
            {
                text = text.Replace("G", "");
                multiplier = 1000000;
            }
            else if (text.EndsWith("K"))
            {
                text = text.Replace("K", "");
                multiplier = 1000;
            }
            else if (text.EndsWith(".0"))
            {
                text = text.Replace(".0", "");
                multiplier = 1;
            }
            else
            {
                return 0;
            }
            // If parsing fails, amount stays 0, so an unreadable number comes out as 0 instead of
            // an error. float.TryParse uses the current culture, so "4.5" parses only where "." is
            // the decimal separator.
            float.TryParse(text, out amount);
            amount *= multiplier;
            return amount;
        }

        /// <summary>
        /// ใช้ tessract ocr ข้อมูล mining log ออกมา
        /// จากนั้น เอา ข้อมูล มาจัดรูปแบบ ปรับคำ สร้างเป็น struct ใหม่
        /// </summary>
        /// <param name="scannedMv"></param>
        internal static Observer MarketValueFromMvBitmap(Observer scannedMv)
        {
            // The time is updated on every call, including ones that fail later, so a header
            // already accepted is accepted again once the hour changes.
            if (DateTime.Now.Hour != m_LastReadTime.Hour)
            {
                m_SeenHashes.Clear();
            }
            m_LastReadTime = DateTime.Now;

            // Every rejection returns this clone. It carries only the image, plus logStatus 1 for
            // a null image, 2 when the crop fails or 8 after an exception; rejections after the
            // crop leave logStatus as a new Observer has it.
            Observer clone = new Observer();
            clone.logImage = scannedMv.logImage;

            try
            {
                if (scannedMv.logImage == null)
                {
                    clone.logStatus = 1;
                    return clone;
                }

                // The point is searched for in the capture only when both coordinates are
                // negative. A point passed in with one negative coordinate reaches CropLog
                // unchanged, and CropLog then returns null.
                if (scannedMv.logAnchor.X < 0 && scannedMv.logAnchor.Y < 0)
                {
                    // The found point replaces logAnchor on scannedMv, so it is the point CropLog
                    // receives next.
                    scannedMv.logAnchor = RequestThread.FindTemplate(scannedMv.logImage, DrasaNia.Properties.Resources.IncludeRepository(), 5);
                }

                Bitmap crop = CropLog(scannedMv.logImage, scannedMv.logAnchor);

                if (crop != null)
                {
                    // Blacks out columns 137 to 150 over the full height before anything is
                    // cloned, so the header (columns 45 to 224) and all five rows contain the dark
                    // strip.
                    Graphics graphics = Graphics.FromImage(crop);
                    graphics.FillRectangle(Brushes.Black, new Rectangle(137, 0, 14, crop.Height));
                    graphics.Dispose();

                    #region resize

                    Bitmap goldPerMinScaled, marketValueScaled, powerupScaled, maxGoldPerMinScaled, statusScaled, headerScaled;
                    // The header is the 180 by 19 strip starting at column 45 at the top of the
                    // crop. It is scaled by 4 and grayed with the same arguments as the rows
                    // before it is read.
                    Bitmap header = crop.Clone(new Rectangle(45, 0, 180, 19), crop.PixelFormat);
                    headerScaled = RequestThread.ScaleImage(header, 4);
                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(headerScaled), 110, 10), headerScaled);


                    string _worldView = RoleThread.InterpretPicture(headerScaled, false);
                    _worldView = _worldView.Trim();
                    // Text longer than 20 characters is cut to its first 20 before matching.
                    if (_worldView.Length > 20)
                    {
                        _worldView = _worldView.Remove(20);
                    }
                    int _worldHash = ProductHelper.ClosestMatch(_worldView, PredicateCandidate.findsDatabase.serverShortNames);
                    // A match of 0 is rejected in the same way as one already in m_SeenHashes.
                    // This early path disposes only the three bitmaps made so far.
                    if (m_SeenHashes.Contains(_worldHash) || _worldHash == 0)
                    {
                        foreach (var used in new[] { crop, header, headerScaled }) used.Dispose();
                        return clone;
                    }
                    // The hash is stored now but added to m_SeenHashes only after every check
                    // passes, so a header whose rows fail to parse can be read again on a later
                    // call.
                    scannedMv.logHash = _worldHash;

                    // Each row spans the full 242-pixel crop width and is 17 high, starting at 52,
                    // 71, 89, 108 and 126. The last row ends at 143, the exact crop height, so
                    // smaller crop margins make Clone throw and the call ends with logStatus 8.
                    Bitmap goldPerMinRow = crop.Clone(new Rectangle(0, 52, m_CropRight + m_CropLeft, 17), crop.PixelFormat);
                    Bitmap marketValueRow = crop.Clone(new Rectangle(0, 71, m_CropRight + m_CropLeft, 17), crop.PixelFormat);
                    Bitmap powerupRow = crop.Clone(new Rectangle(0, 89, m_CropRight + m_CropLeft, 17), crop.PixelFormat);
                    Bitmap maxGoldPerMinRow = crop.Clone(new Rectangle(0, 108, m_CropRight + m_CropLeft, 17), crop.PixelFormat);
                    Bitmap statusRow = crop.Clone(new Rectangle(0, 126, m_CropRight + m_CropLeft, 17), crop.PixelFormat);

                    goldPerMinScaled = RequestThread.ScaleImage(goldPerMinRow, 4);
                    marketValueScaled = RequestThread.ScaleImage(marketValueRow, 4);
                    powerupScaled = RequestThread.ScaleImage(powerupRow, 4);
                    maxGoldPerMinScaled = RequestThread.ScaleImage(maxGoldPerMinRow, 4);
                    statusScaled = RequestThread.ScaleImage(statusRow, 4);

                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(goldPerMinScaled), 110, 10), goldPerMinScaled);
                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(marketValueScaled), 110, 10), marketValueScaled);
                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(powerupScaled), 110, 10), powerupScaled);
                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(maxGoldPerMinScaled), 110, 10), maxGoldPerMinScaled);
                    RequestThread.SetGrayPixels(RequestThread.ToNormalizedGray(RequestThread.GetArgbPixels(statusScaled), 110, 10), statusScaled);

                    // The static fields get copies of the bitmaps, so later changes to the local
                    // bitmaps do not reach them; the copies they held before are released.
                    foreach (var old in new[] { GoldPerMinImage, MarketValueImage, PowerupImage, MaxGoldPerMinImage, StatusImage, HeaderImage }) old?.Dispose();
                    GoldPerMinImage = new Bitmap(goldPerMinScaled);
                    MarketValueImage = new Bitmap(marketValueScaled);
                    PowerupImage = new Bitmap(powerupScaled);
                    MaxGoldPerMinImage = new Bitmap(maxGoldPerMinScaled);
                    StatusImage = new Bitmap(statusScaled);
                    HeaderImage = new Bitmap(headerScaled);

                    #endregion

                    #region OCR bitmap

                    // The static copies above are made before the text is read, so they hold the
                    // images even when the text later fails to parse.
                    string goldPerMinRaw = RoleThread.InterpretPicture(goldPerMinScaled, false);
                    string marketValueText = RoleThread.InterpretPicture(marketValueScaled, false);
                    string powerupText = RoleThread.InterpretPicture(powerupScaled, false);
                    string maxGoldPerMinText = RoleThread.InterpretPicture(maxGoldPerMinScaled, false);
                    string statusText = RoleThread.InterpretPicture(statusScaled, false);
                    // All intermediate bitmaps are released here, before parsing, so the early
                    // returns below have nothing left to dispose.
                    foreach (var used in new[] { crop, header, goldPerMinRow, marketValueRow, powerupRow, maxGoldPerMinRow, statusRow, goldPerMinScaled, marketValueScaled, powerupScaled, maxGoldPerMinScaled, statusScaled, headerScaled }) used.Dispose();

                    // The same chain of fixed replacements runs on every row text. Several of them
                    // yield the token "[GET]", which the parse below stores as -1.
                    string goldPerMinText = goldPerMinRaw.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    marketValueText = marketValueText.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    powerupText = powerupText.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    maxGoldPerMinText = maxGoldPerMinText.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    statusText = statusText.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();

                    // Splitting on single spaces means a doubled space adds an empty part:
                    // "Powerup  3 4.5K" gives four parts and is rejected below.
                    string[] goldPerMinParts = goldPerMinText.Split(' ');
                    string[] marketValueParts = marketValueText.Split(' ');
                    string[] powerupParts = powerupText.Split(' ');
                    string[] maxGoldPerMinParts = maxGoldPerMinText.Split(' ');
                    string[] statusParts = statusText.Split(' ');

                    #endregion

                    #region mining log

                    // Each row must read as exactly three parts: label, value and amount.
                    if (goldPerMinParts.Length != 3) { return clone; }
                    if (marketValueParts.Length != 3) { return clone; }
                    if (powerupParts.Length != 3) { return clone; }
                    if (maxGoldPerMinParts.Length != 3) { return clone; }
                    if (statusParts.Length != 3) { return clone; }

                    // Labels are compared exactly and case-sensitively, one row at a time. Values
                    // from earlier rows may already be written into scannedMv when a later label
                    // fails, and the returned clone does not carry them.
                    if (goldPerMinParts[0] != "GoldPerMin")
                    {
                        return clone;
                    }
                    // A "[GET]" value is stored as -1. Otherwise float.TryParse writes 0 when the
                    // text is not a number, so the two outcomes stay distinct.
                    if (goldPerMinParts[1] == "[GET]")
                    {
                        scannedMv._Ref = -1;
                    }
                    else
                    {
                         float.TryParse(goldPerMinParts[1], out scannedMv._Ref);
                    }
                   

                    if (marketValueParts[0] != "Marketval")
                    {
                        return clone;
                    }
                    if (marketValueParts[1] == "[GET]")
                    {
                        scannedMv.schema = -1;
                    }
                    else
                    {
                        float.TryParse(marketValueParts[1], out scannedMv.schema);
                    }
                   

                    if (powerupParts[0] != "Powerup")
                    {
                        return clone;
                    }
                    if (powerupParts[1] == "[GET]")
                    {
                        scannedMv._Algo = -1;
                    }
                    else
                    {
                        float.TryParse(powerupParts[1], out scannedMv._Algo);
                    }
                   

                    if (maxGoldPerMinParts[0] != "MaxGoldPerMin")
                    {
                        return clone;
                    }
                    if (maxGoldPerMinParts[1] == "[GET]")
                    {
                        scannedMv.order = -1;
                    }
                    else
                    {
                        float.TryParse(maxGoldPerMinParts[1], out scannedMv.order);
                    }
                   

                    if (statusParts[0] != "Status")
                    {
                        return clone;
                    }
                    if (statusParts[1] == "[GET]")
                    {
                        scannedMv.m_Factory = -1;
                    }
                    else
                    {
                        float.TryParse(statusParts[1], out scannedMv.m_Factory);
                    }

                    #endregion

                    #region ParseAmount 

                    // The third part of each row goes through ParseAmount, so an amount with an
                    // unexpected ending becomes 0.
                    scannedMv._Expression = ParseAmount(goldPerMinParts[2]);
                    scannedMv._Resolver = ParseAmount(marketValueParts[2]);
                    scannedMv._Watcher = ParseAmount(powerupParts[2]);
                    scannedMv._Proxy = ParseAmount(maxGoldPerMinParts[2]);
                    scannedMv._Issuer = ParseAmount(statusParts[2]);
                    #endregion

                    #region IssuerHelper check
                    // Accepts only amounts that do not decrease down the five rows. For 1.2K,
                    // 4.5K, 4.5K, 6K and 1G the values 1200, 4500, 4500, 6000 and 1000000 pass,
                    // equal neighbours included. If the second amount read as 0 while the first is
                    // 1200, the read is rejected.
                    if( scannedMv._Expression > scannedMv._Resolver || scannedMv._Resolver  > scannedMv._Watcher|| scannedMv._Watcher > scannedMv._Proxy || scannedMv._Proxy > scannedMv._Issuer)
                    {
                        return clone;
                    }
                    #endregion

                    // Recording happens only here, after all checks, so only complete reads block
                    // the same header until the hour changes.
                    m_SeenHashes.Add(scannedMv.logHash);

                    // Success returns scannedMv itself rather than the clone, with logStatus left
                    // as the caller set it.
                    return scannedMv;
                }
                else
                {
                    clone.logStatus = 2;
                    return clone;
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try is logged with this message and then becomes a
                // clone with logStatus 8.
                PredicateCandidate.LogoutIterator("DoPSM problem", ex);
            }
            // Every path inside the try returns, so this line runs only after an exception.
            clone.logStatus = 8;
            return clone;
        }
    }
}
