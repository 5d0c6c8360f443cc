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
        /// Holds one parsed mining log row set. The constructor copies each argument into the field
        /// of the same position without checking it.
        /// </summary>
        public ClientHelper(float gold_per_min, float market_value, int quality1
            , int quality2, int quality3, int quality4, DateTime world_view, long world_hash )
        {
            ConfigurationQueue.VerifyAdvisor();
            configurationHelper = gold_per_min;
            _StatusHelper = market_value;
            consumerHelper = quality1;
            _CodeHelper = quality2;
            m_ComposerHelper = quality3;
            m_AccountHelper = quality4;
            m_RulesHelper = world_view;
            printerHelper = world_hash;
        }

        public float configurationHelper;
        public float _StatusHelper;
        public int consumerHelper;
        public int _CodeHelper;
        public int m_ComposerHelper;
        public int m_AccountHelper;
        public DateTime m_RulesHelper;
        public long printerHelper;
    }

    /// <summary>
    /// เก็บ ข้อมูล quality
    /// </summary>
    struct ObjectHelper
    {
        /// <summary>
        /// Groups three gold amounts with one quality value. Nothing here checks their order or
        /// their range.
        /// </summary>
        public ObjectHelper(float gold_0, float gold_1, float gold_2, int quality)
        {
            ConfigurationQueue.VerifyAdvisor();
            _FieldHelper = gold_0;
            visitorHelper = gold_1;
            instanceHelper = gold_2;
            m_ParameterHelper =quality;
        }

        public float _FieldHelper;
        public float visitorHelper;
        public float instanceHelper;
        public int m_ParameterHelper;
    }

    /// <summary>
    /// เก็บ ข้อมูล เป็นของ market
    /// </summary>
    struct ContextHelper
    {
        /// <summary>
        /// Four of the six values are floats and the fourth is an int. Callers must pass them in
        /// this positional order.
        /// </summary>
        public ContextHelper(float quality1, float quality2, float quality3, int quality4, float quality5, float quality6)
        {
            ConfigurationQueue.VerifyAdvisor();
            m_ItemHelper = quality1;
            setterHelper = quality2;
            m_ProccesorHelper = quality3;
            _MessageHelper = quality4;
            m_AuthenticationHelper = quality5;
            stubHelper = quality6;
        }

        public float m_ItemHelper;
        public float setterHelper;
        public float m_ProccesorHelper;
        public int _MessageHelper;
        public float m_AuthenticationHelper;
        public float stubHelper;
    }

    /// <summary>
    /// เก็บ ข้อมูล world time
    /// </summary>
    struct CreatorHelper
    {
        /// <summary>
        /// The third value is a long, the same type as the hash field in ClientHelper.
        /// </summary>
        public CreatorHelper(float world1, float world2, long world3)
        {
            ConfigurationQueue.VerifyAdvisor();
            databaseHelper = world1;
            connectionHelper = world2;
            serializerHelper = world3;
        }

        public float databaseHelper;
        public float connectionHelper;
        public long serializerHelper;
    }

    /// <summary>
    /// เก็บ ข้อมูล target
    /// </summary>
    struct IssuerHelper
    {
        /// <summary>
        /// The arguments are stored unchanged, with no range check.
        /// </summary>
        public IssuerHelper(float factiry_bonus_val, float target_market_value, float target_gold_per_min, int mining_reference2)
        {
            ConfigurationQueue.VerifyAdvisor();
            baseHelper = factiry_bonus_val;
            m_AttrHelper = target_market_value;
            _EventHelper = target_gold_per_min;
            publisherHelper = mining_reference2;
        }

        public float baseHelper;
        public float m_AttrHelper;
        public float _EventHelper;
        public int publisherHelper;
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
        public static Bitmap _PoolHelper;
        /// <summary>
        /// Each successful call to MarketValueFromMvBitmap replaces these bitmaps with fresh copies
        /// of its processed crops. Between calls they hold the last good read.
        /// </summary>
        public static Bitmap refHelper;
        public static Bitmap schemaHelper;
        public static Bitmap algoHelper;
        public static Bitmap _ValueHelper;
        public static Bitmap registryHelper;
        
        #endregion

        #region status var

        /// <summary>
        /// เป็น ข้อมูลใช้ในการ หา bitmap 
        /// </summary>
        internal static int _FactoryHelper = 2;
        /// <summary>
        /// These four numbers define the crop window around a located point. It reaches 2 px left
        /// and 12 px above the point, and 240 px right and 131 px below it.
        /// </summary>
        internal static int modelHelper = 12;
        internal static int expressionHelper = 240;
        internal static int m_ResolverHelper = 131;

        /// <summary>
        /// รายการ ของ ssbd ทั้งลิส เพื่อตรวจว่า มีการ เปลี่ยน ตัวชี้ วัด หรือยัง
        /// </summary>
        internal static List<int> _WatcherHelper = new List<int>();
        /// <summary>
        /// This field records the time of the last call. The hash list is cleared when the hour of
        /// the current time differs from the hour stored here.
        /// </summary>
        internal static DateTime _ProxyHelper = DateTime.Now;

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
        /// <param name="v"></param>
        /// <param name="result"></param>
        private static Bitmap ComputeQueue(Bitmap v, Point result)
        {
            Bitmap business = null;
            // The crop is made only if the whole window fits inside the image, and null is
            // returned otherwise. For example, the point (100, 50) gives the rectangle x 98, y 38,
            // 242 wide and 143 high. Its right edge at 340 and bottom edge at 181 are both inside
            // the image, because X < Width − 240 and Y < Height − 131.
            if (result.X >= _FactoryHelper && result.Y >= modelHelper && result.X < v.Width - expressionHelper && result.Y < v.Height - m_ResolverHelper)
            {
                business = v.Clone(new Rectangle(result.X - _FactoryHelper, result.Y - modelHelper, expressionHelper + _FactoryHelper, m_ResolverHelper + modelHelper), v.PixelFormat);
            }
            return business;
        }

        /// <summary>
        /// แปลง 4.5K หรือ 6K ให้เป็น ตัวเลข float
        /// </summary>
        /// <param name="key"></param>
        internal static float AwakeQueue(string key)
        {
            // "4.5K" gives 4500, "6G" gives 6000000 and "12.0" gives 12. Any other ending, such as
            // a plain "12", returns 0.
            float credit = 0.0f;
            int multiplier = 1;
            if (key.EndsWith("G"))
            {
                // Replace removes every G in the string, not only the last one.
                key = key.Replace("G", "");
                multiplier = 1000000;
            }
            else if (key.EndsWith("K"))
            {
                key = key.Replace("K", "");
                multiplier = 1000;
            }
            else if (key.EndsWith(".0"))
            {
                key = key.Replace(".0", "");
                multiplier = 1;
            }
            else
            {
                return 0;
            }
            // If parsing fails, credit stays 0, so an unreadable number comes out as 0 instead of
            // an error. float.TryParse uses the current culture, so "4.5" parses only where "." is
            // the decimal separator.
            float.TryParse(key, out credit);
            credit *= multiplier;
            return credit;
        }

        /// <summary>
        /// ใช้ tessract ocr ข้อมูล mining log ออกมา
        /// จากนั้น เอา ข้อมูล มาจัดรูปแบบ ปรับคำ สร้างเป็น struct ใหม่
        /// </summary>
        /// <param name="scannedMv"></param>
        internal static Observer MarketValueFromMvBitmap(Observer scannedMv)
        {
            // Clearing the hash list when the hour changes is what makes each log count only once
            // per hour.
            if (DateTime.Now.Hour != _ProxyHelper.Hour)
            {
                _WatcherHelper.Clear();
            }
            _ProxyHelper = DateTime.Now;

            // The returned clone carries only the image and a status code. Code 1 means no image,
            // 2 means the crop failed and 8 means an exception was thrown. Every other rejection
            // returns the clone with its default code.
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
                // negative. A point passed in with one negative coordinate reaches ComputeQueue
                // unchanged, and ComputeQueue then returns null.
                if (scannedMv.logAnchor.X < 0 && scannedMv.logAnchor.Y < 0)
                {
                    scannedMv.logAnchor = RequestThread.ResolveMock(scannedMv.logImage, DrasaNia.Properties.Resources.IncludeRepository(), 5);
                }

                Bitmap v = ComputeQueue(scannedMv.logImage, scannedMv.logAnchor);

                if (v != null)
                {
                    Graphics attr = Graphics.FromImage(v);
                    // A black band from x 137 to x 150, covering the full height, is painted over
                    // the crop before any strip is cut out. This blanks that band in the header
                    // strip and in all five rows.
                    attr.FillRectangle(Brushes.Black, new Rectangle(137, 0, 14, v.Height));
                    attr.Dispose();

                    #region resize

                    Bitmap model, part, context, _result, config, network;
                    // The header strip covers x 45 to x 224 in the top 19 rows of the crop. It is
                    // the only strip used for the hash.
                    Bitmap header = v.Clone(new Rectangle(45, 0, 180, 19), v.PixelFormat);
                    network = RequestThread.SelectMock(header, 4);
                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(network), 110, 10), network);


                    string _worldView = RoleThread.InterpretPicture(network, false);
                    _worldView = _worldView.Trim();
                    // Cutting the text to 20 characters means only its first 20 characters decide
                    // the hash.
                    if (_worldView.Length > 20)
                    {
                        _worldView = _worldView.Remove(20);
                    }
                    int _worldHash = ProductHelper.ChangeQueue(_worldView, PredicateCandidate._ObserverCandidate.collection);
                    // A hash of 0 counts as unreadable, and a hash already seen this hour counts
                    // as a repeat. Both return the clone with its default code.
                    if (_WatcherHelper.Contains(_worldHash) || _worldHash == 0)
                    {
                        foreach (var used in new[] { v, header, network }) used.Dispose();
                        return clone;
                    }
                    scannedMv.logHash = _worldHash;

                    // The five rows start at y 52, 71, 89, 108 and 126 and are each 17 high. The
                    // last one ends at y 143, which is exactly the crop height, so moving it down
                    // would throw.
                    Bitmap db = v.Clone(new Rectangle(0, 52, expressionHelper + _FactoryHelper, 17), v.PixelFormat);
                    Bitmap io = v.Clone(new Rectangle(0, 71, expressionHelper + _FactoryHelper, 17), v.PixelFormat);
                    Bitmap pool = v.Clone(new Rectangle(0, 89, expressionHelper + _FactoryHelper, 17), v.PixelFormat);
                    Bitmap _desc = v.Clone(new Rectangle(0, 108, expressionHelper + _FactoryHelper, 17), v.PixelFormat);
                    Bitmap _info = v.Clone(new Rectangle(0, 126, expressionHelper + _FactoryHelper, 17), v.PixelFormat);

                    model = RequestThread.SelectMock(db, 4);
                    part = RequestThread.SelectMock(io, 4);
                    context = RequestThread.SelectMock(pool, 4);
                    _result = RequestThread.SelectMock(_desc, 4);
                    config = RequestThread.SelectMock(_info, 4);

                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(model), 110, 10), model);
                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(part), 110, 10), part);
                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(context), 110, 10), context);
                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(_result), 110, 10), _result);
                    RequestThread.DisableMock(RequestThread.OrderMock(RequestThread.ChangeMock(config), 110, 10), config);

                    // The static fields get copies of the bitmaps, so later changes to the local
                    // bitmaps do not reach them; the copies they held before are released.
                    foreach (var old in new[] { _PoolHelper, refHelper, schemaHelper, algoHelper, _ValueHelper, registryHelper }) old?.Dispose();
                    _PoolHelper = new Bitmap(model);
                    refHelper = new Bitmap(part);
                    schemaHelper = new Bitmap(context);
                    algoHelper = new Bitmap(_result);
                    _ValueHelper = new Bitmap(config);
                    registryHelper = new Bitmap(network);

                    #endregion

                    #region OCR bitmap

                    string _gold_min = RoleThread.InterpretPicture(model, false);
                    string mv = RoleThread.InterpretPicture(part, false);
                    string sr = RoleThread.InterpretPicture(context, false);
                    string wd = RoleThread.InterpretPicture(_result, false);
                    string wh = RoleThread.InterpretPicture(config, false);
                    foreach (var used in new[] { v, header, db, io, pool, _desc, _info, model, part, context, _result, config, network }) used.Dispose();

                    // Every row gets the same replacements. The label misreads become "[GET]", and
                    // a value of "[GET]" is stored as −1 further down.
                    string data = _gold_min.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    mv = mv.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    sr = sr.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    wd = wd.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();
                    wh = wh.Replace("I.oldPermin :", "[GET]").Replace("labldPermn:", "[GET]").Replace("clé", "two").Replace("字典", "[GET]").Trim();

                    string[] gold_min = data.Split(' ');
                    string[] ra = mv.Split(' ');
                    string[] sk = sr.Split(' ');
                    string[] Ggm = wd.Split(' ');
                    string[] db_GA = wh.Split(' ');

                    #endregion

                    #region mining log

                    // Each row must split on single spaces into exactly three tokens: a label, a
                    // value and an amount. A doubled space gives an empty token and makes the row
                    // fail this check.
                    if (gold_min.Length != 3) { return clone; }
                    if (ra.Length != 3) { return clone; }
                    if (sk.Length != 3) { return clone; }
                    if (Ggm.Length != 3) { return clone; }
                    if (db_GA.Length != 3) { return clone; }

                    // The label must match exactly, including case. Any mismatch rejects the whole
                    // log, not just this row.
                    if (gold_min[0] != "GoldPerMin")
                    {
                        return clone;
                    }
                    if (gold_min[1] == "[GET]")
                    {
                        scannedMv._Ref = -1;
                    }
                    else
                    {
                         // If parsing fails, the field is set to 0, which is not the same as the
                         // −1 used for "[GET]".
                         float.TryParse(gold_min[1], out scannedMv._Ref);
                    }
                   

                    if (ra[0] != "Marketval")
                    {
                        return clone;
                    }
                    if (ra[1] == "[GET]")
                    {
                        scannedMv.schema = -1;
                    }
                    else
                    {
                        float.TryParse(ra[1], out scannedMv.schema);
                    }
                   

                    if (sk[0] != "Powerup")
                    {
                        return clone;
                    }
                    if (sk[1] == "[GET]")
                    {
                        scannedMv._Algo = -1;
                    }
                    else
                    {
                        float.TryParse(sk[1], out scannedMv._Algo);
                    }
                   

                    if (Ggm[0] != "MaxGoldPerMin")
                    {
                        return clone;
                    }
                    if (Ggm[1] == "[GET]")
                    {
                        scannedMv.order = -1;
                    }
                    else
                    {
                        float.TryParse(Ggm[1], out scannedMv.order);
                    }
                   

                    if (db_GA[0] != "Status")
                    {
                        return clone;
                    }
                    if (db_GA[1] == "[GET]")
                    {
                        scannedMv.m_Factory = -1;
                    }
                    else
                    {
                        float.TryParse(db_GA[1], out scannedMv.m_Factory);
                    }

                    #endregion

                    #region AwakeQueue 

                    // The third token of each row is scaled by its K or G suffix.
                    scannedMv._Expression = AwakeQueue(gold_min[2]);
                    scannedMv._Resolver = AwakeQueue(ra[2]);
                    scannedMv._Watcher = AwakeQueue(sk[2]);
                    scannedMv._Proxy = AwakeQueue(Ggm[2]);
                    scannedMv._Issuer = AwakeQueue(db_GA[2]);
                    #endregion

                    #region IssuerHelper check
                    // The amounts must not decrease from one row to the next, and equal values
                    // pass. For example, 1K, 4.5K, 4.5K, 6K and 1G is accepted, while 4.5K
                    // followed by 1K is rejected.
                    if( scannedMv._Expression > scannedMv._Resolver || scannedMv._Resolver  > scannedMv._Watcher|| scannedMv._Watcher > scannedMv._Proxy || scannedMv._Proxy > scannedMv._Issuer)
                    {
                        return clone;
                    }
                    #endregion

                    // The hash is recorded only after every check has passed, so a log that was
                    // rejected can still be counted by a later read within the same hour.
                    _WatcherHelper.Add(scannedMv.logHash);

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
                // Any exception is logged here and the call returns code 8 rather than rethrowing.
                PredicateCandidate.LogoutIterator("DoPSM problem", ex);
            }
            clone.logStatus = 8;
            return clone;
        }
    }
}
