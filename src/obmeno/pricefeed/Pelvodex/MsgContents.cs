/*
 * Defines the field types that price-feed messages are built from: scaled 32- and 64-bit integers,
 * times of day, dates, month-day pairs, order book entries and whole order books. Most types
 * derive from MsgContents. Each fills itself from a byte body in loadFromByteArray, writes bytes
 * back in toByte and renders text in toTextStream. Each also keeps the inherited _loaded flag, and
 * when it is false toByte returns zeroed bytes (OrderBk returns null when empty) and toTextStream
 * returns placeholder text. SInt and the KMB helpers pack a scale or unit tag into an integer's
 * top byte. The time and date types use TimeSpan.MaxValue and MinValue as break and blank markers.
 * OrderBk keys OrdBkEnt entries by book position, and getDiff reports the entries that differ from
 * a second book.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

namespace obmeno.pricefeed.Pelvodex
{
    // Signed integer (32 bit)
    [Serializable]
    public class SInt : MsgContents
    {
        /// <summary>
        /// Raw 32-bit value. A value read from the stream may carry its decimal count in the top
        /// byte, with the magnitude in the low 24 bits.
        /// </summary>
        private int _intData;
        /// <summary>
        /// Number of decimal places. Zero is taken to mean "not given", and getDecValue and
        /// getDblValue then fill it from the top byte of _intData.
        /// </summary>
        private byte _decimals;

        public SInt() : base() { }
        public SInt(byte[] a_body)
            : base(a_body)
        { }

        /// <summary>
        /// Scales by ten a_dec times and truncates, like the decimal overload. The scale is kept
        /// only in _decimals and is not tagged into the integer.
        /// </summary>
        public SInt(double a_val, byte a_dec)
            : base()
        {
            _intData = Convert(a_val, a_dec);
            _decimals = a_dec;

            _loaded = true;
        }

        /// <summary>
        /// The scale is stored only in _decimals, so toByte writes the plain scaled integer without
        /// a top-byte tag.
        /// </summary>
        public SInt(decimal a_val, byte a_dec)
            : base()
        {
            _intData = Convert(a_val, a_dec);
            _decimals = a_dec;

            _loaded = true;
        }

        /// <summary>The value with as many decimals as it carries (at most 8).</summary>
        public SInt(decimal a_val)
            : this(a_val, (byte)Math.Min(8, (decimal.GetBits(a_val)[3] >> 16) & 0xFF))
        {
        }

        /// <summary>
        /// a_val is taken as already scaled, e.g. (1234, 2) stands for 12.34.
        /// </summary>
        public SInt(int a_val, byte a_dec)
            : base()
        {
            _intData = a_val;
            _decimals = a_dec;

            _loaded = true;
        }
        // overcl assumes dec is 0 !!
        public SInt(int a_val) : base()
        {
            _intData = a_val;
            // With _decimals left at 0, the scale is later read from the top byte of a_val, so
            // 0x020004D2 given here reads back as 12.34.
            _decimals = 0;
            _loaded = true;
        }

        public int sIntData
        {
            get { return _intData; }
            set { _intData = value; }
        }

        public byte decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }
        /// <summary>
        /// Reads the top byte as a decimal count. Anything above 8, which includes every negative
        /// value since its top byte is 0x80 or more, gives 0, e.g. 0x020004D2 gives 2 and
        /// 0x7F000000 gives 0.
        /// </summary>
        public static int getDecimal(int a_val)
        {
            byte dec = (byte)(a_val >> 24 );
            if (dec > 8) return 0;
            else return dec;
        }
        /// <summary>
        /// No scale is passed, so the top byte decides it: 0x020004D2 gives "12.34", while plain
        /// 1234 gives "1234".
        /// </summary>
        public static string ToString(int a_sint)
        {
            SInt s = new SInt(a_sint);
            return s.getDecValue().ToString();
        }
        /// <summary>
        /// Multiplies by ten once per decimal, then casts, which truncates toward zero: 12.345m
        /// with 2 gives 1234.5 and then 1234. A scaled value outside int range makes the
        /// decimal-to-int cast throw OverflowException.
        /// </summary>
        public static int Convert(decimal a_val, byte a_dec)
        {
            decimal r = a_val;

            byte power = a_dec;
            while (power != 0)
            {
                power--;
                r *= 10;
            }
            return (int)r;
        }

        /// <summary>
        /// The same scaling in double arithmetic. An out-of-range result is cast without a check,
        /// so under default unchecked arithmetic its value is unspecified rather than an exception.
        /// </summary>
        public static int Convert(double a_val, byte a_dec)
        {
            double r = a_val;

            byte power = a_dec;
            while (power != 0)
            {
                power--;
                r *= 10;
            }
            return (int)r;
        }

        /// <summary>
        /// Reads the decimal count from the top byte of the stored integer when no constructor or
        /// setter gave one.
        /// </summary>
        private void getDecimal()
        {
            // Fills the count only when it is zero, so a scale from a constructor or setter wins.
            // A deliberate scale of 0 is still replaced by whatever the top byte holds.
            if (_decimals == 0)
                _decimals = (byte)getDecimal(_intData);
        }

        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {
            // a_obj is ignored; the only effect is to mark the value as present.
            _loaded = true;
            return _loaded;
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if (a_body != null)
            {
                // The body is big-endian. Copying it reversed lets BitConverter, which reads in
                // machine order, rebuild it on a little-endian host: bytes 02 00 04 D2 become
                // 0x020004D2. Only the first four bytes are read.
                inti.initial[3] = a_body[0];
                inti.initial[2] = a_body[1];
                inti.initial[1] = a_body[2];
                inti.initial[0] = a_body[3];
                _intData = BitConverter.ToInt32(inti.initial, 0);
                // The decimal count comes from the same top byte as the value itself, so values
                // whose top byte is 1 to 8 carry their scale in band; a negative value carries none.
                _decimals = (byte)getDecimal(_intData);
                _loaded = true;
            }
            else
            {
                // A null body keeps the previous value but marks it as not loaded, so toByte and
                // toTextStream fall back to their defaults.
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }
        }

        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {
                // Mirrors loadFromByteArray and writes the most significant byte first. The top
                // byte goes out exactly as held, so a scale kept only in _decimals is not
                // transmitted.
                byte[] buffer = BitConverter.GetBytes(_intData);
                byte[] body = new byte[4];

                body[3] = buffer[0];
                body[2] = buffer[1];
                body[1] = buffer[2];
                body[0] = buffer[3];

                Debug.WriteLine("_intData =" + _intData);
                Debug.WriteLine("buffer[3] = " + buffer[3]);
                Debug.WriteLine("buffer[2] = " + buffer[2]);
                Debug.WriteLine("buffer[1] = " + buffer[1]);
                Debug.WriteLine("buffer[0] = " + buffer[0]);
                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                // Four zero bytes stand in for an unloaded value.
                return new byte[4]; ;
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                // Prints the raw integer without applying any scale, so 0x020004D2 prints as
                // 33555666 rather than 12.34.
                return _intData.ToString();
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return "0";
            }
        }

        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            // a_obj is not examined; any loaded value counts as changed.
            if (_loaded == false) return false;

            return true;
        }

        /// <summary>
        /// Works in decimal so that each division by ten is exact.
        /// </summary>
        public decimal getDecValue()
        {
            // getDecValue and getDblValue read decimals from the top byte when the value has none.
            this.getDecimal();

            // A top byte that carries the decimal count is masked off before dividing, e.g.
            // 0x020004D2 and 1234 with 2 decimals both give 12.34.
            decimal ret = (decimal)((byte)(_intData >> 24) == _decimals ? _intData & 0xFFFFFF : _intData);
            // Divides by ten once per decimal: 1234 with 2 decimals gives 123.4 and then 12.34.
            byte power = _decimals;
            while (power > 0)
            {
                power--;
                ret /= 10;
            }
            return ret;
        }

        /// <summary>
        /// The same steps as getDecValue carried out in double, so the result is the nearest binary
        /// value, e.g. 12.34 is not held exactly.
        /// </summary>
        public double getDblValue()
        {
            this.getDecimal();

            double ret = (double)((byte)(_intData >> 24) == _decimals ? _intData & 0xFFFFFF : _intData);
            byte power = _decimals;
            while (power > 0)
            {
                power--;
                ret /= 10;
            }
            return ret;
        }

        /// <summary>
        /// Inverse of qtyToKMB. The top byte tags the unit and the low 24 bits hold the count.
        /// </summary>
        public static long KMBtoqty(int encoded)
        {
            byte magnify = (byte)(encoded >> 24);

            if (magnify < 0x64) // below 100(0x64)
            {
                // Tags below 0x64 mean no multiplier, and the tag byte is dropped, e.g. 0x000001F4
                // gives 500.
                return ((long)(encoded & 0xFFFFFF));
            }
            else if ((magnify >= 0x64) && (magnify <= 0x65)) // (00)K ~ (10)K
            {
                // Tags 0x64 and 0x65 multiply by 1024, e.g. 0x65002625 (9765) gives 9,999,360.
                return ((long)((encoded & 0xFFFFFF))) * 1024;
            }
            else // (11)MB ~
            {
                // Higher tags shift left by ((tag & 0x0F) - 6) * 5 bits: 0x66 shifts by 0 and 0x6A
                // by 20, so 0x6A002540 (9536) gives 9,999,220,736.
                return ((long)((encoded & 0xFFFFFF))) << (((magnify & 0x0F) - 6) * 5);
            }
        }


        public static int qtyToKMB(long quantity)
        {
            // Quantities under 6,553,500 are written raw with top byte 0, e.g. 500 becomes
            // 0x000001F4.
            if (quantity / 100 < 0xFFFF)
            {
                return ((int)quantity);
            }
            else if (quantity / 100 / 1024 < 0xFFFF)
            {
                // Mid-range quantities are divided by 1024 and the remainder is dropped, then
                // tagged 0x65. For example, 10,000,000 becomes 9765 and decodes back as 9,999,360.
                return (((int)(quantity / 1024))) | (0x65 << 24);
            }
            else
            {
                // Counts the five-bit steps needed to bring quantity * 100 under 0xFFFF, then
                // truncates the step count. For 10,000,000,000: log2(1e12 / 65535) is about 23.86,
                // the ceiling is 24, 24 / 5 = 4.8 gives 4, so the value is shifted by 20 to 9536
                // and tagged 0x6A.
                var steps = (int)(Math.Ceiling(Math.Log(((double)((double)quantity * (double)100) / ((double)0xFFFF)), 2)) / 5);
                // The tag is 0x66 plus the step count, which matches the (magnify & 0x0F) - 6
                // shift used when decoding.
                return ((int)(quantity >> (steps * 5))) | (((0x66 + steps) & 0xFF) << 24);
            }
        }
    }
    
    //Signed 64 bit integer
    [Serializable]
    public class SLong : MsgContents
    {
        /// <summary>
        /// Raw 64-bit value; unlike SInt, no decimal count is packed into it.
        /// </summary>
        private long _longData;
        /// <summary>
        /// Scale applied by getDecValue. Only the constructors that take a_dec set it; bytes read
        /// from the stream leave it unchanged.
        /// </summary>
        private byte _decimals;

        public SLong() : base() { }
        public SLong(byte[] a_body)
            : base(a_body)
        { }
        /// <summary>
        /// Scales by ten a_dec times and rounds to the nearest whole number, unlike SInt's
        /// truncating Convert.
        /// </summary>
        public SLong(double a_val, byte a_dec)
        {
            _longData = Convert(a_val, a_dec);
            _decimals = a_dec;
            _loaded = true;
        }
        public SLong(decimal a_val, byte a_dec)
        {
            _longData = Convert(a_val, a_dec);
            _decimals = a_dec;
            _loaded = true;
        }

        /// <summary>
        /// _decimals stays at its default of 0, so getDecValue returns the value unscaled.
        /// </summary>
        public SLong(long a_val)
        {
            _longData = a_val;
            _loaded = true;
        }
        /// <summary>
        /// Math.Round with no mode uses banker's rounding: 12.345m with 2 gives 1234.5 and then
        /// 1234, while 12.355m gives 1235.5 and then 1236. A result beyond long range makes the
        /// cast throw OverflowException.
        /// </summary>
        public static long Convert(decimal a_val, byte a_dec)
        {
            decimal r = a_val;
            decimal ret;

            byte power = a_dec;
            while (power != 0)
            {
                power--;
                r *= 10;
            }

            ret = System.Math.Round(r, 0);

            return (long)ret;;
        }

        /// <summary>
        /// The same scaling and banker's rounding in double arithmetic.
        /// </summary>
        public static long Convert(double a_val, byte a_dec)
        {
            double r = a_val;
            double ret;

            byte power = a_dec;
            while (power != 0)
            {
                power--;
                r *= 10;
            }

            ret = System.Math.Round(r, 0);
           
            return (long)ret;
        }


        /// <summary>
        /// Goes through ToDecimal, which uses an SLong with no decimals, so 1234 simply gives
        /// 1234.0.
        /// </summary>
        public static double ToDouble(long a_lng)
        {
            double ret = 0;

            ret = (double)SLong.ToDecimal(a_lng);

            return ret;
        }
        /// <summary>
        /// The new SLong has _decimals 0, so the result equals a_lng as a decimal.
        /// </summary>
        public static decimal ToDecimal(long a_lng)
        {
            decimal ret = (decimal)0;

            ret = new SLong(a_lng).getDecValue();

            return ret;
        }

        public long sLongData
        {
            get { return _longData; }
            set { _longData = value; }
        }


        public byte decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }

        private void getDecimal()
        {
        }

        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {

            _loaded = true;
            return _loaded;
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if (a_body != null)
            {
                // Reads eight big-endian bytes in reverse into long_t so that BitConverter
                // rebuilds the value on a little-endian host.
                long_t.initial[7] = a_body[0];
                long_t.initial[6] = a_body[1];
                long_t.initial[5] = a_body[2];
                long_t.initial[4] = a_body[3];

                long_t.initial[3] = a_body[4];
                long_t.initial[2] = a_body[5];
                long_t.initial[1] = a_body[6];
                long_t.initial[0] = a_body[7];

                _longData = BitConverter.ToInt64(long_t.initial, 0);
                _loaded = true;
            }
            else
            {
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }
        }


        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {
                // Writes the most significant byte first, the mirror of loadFromByteArray.
                // Unloaded values give eight zero bytes.
                byte[] buffer = BitConverter.GetBytes(_longData);
                byte[] body = new byte[8];

                body[7] = buffer[0];
                body[6] = buffer[1];
                body[5] = buffer[2];
                body[4] = buffer[3];

                body[3] = buffer[4];
                body[2] = buffer[5];
                body[1] = buffer[6];
                body[0] = buffer[7];

                Debug.WriteLine("_longData =" + _longData);
                Debug.WriteLine("buffer[7] = " + buffer[7]);
                Debug.WriteLine("buffer[6] = " + buffer[6]);
                Debug.WriteLine("buffer[5] = " + buffer[5]);
                Debug.WriteLine("buffer[4] = " + buffer[4]);

                Debug.WriteLine("buffer[3] = " + buffer[3]);
                Debug.WriteLine("buffer[2] = " + buffer[2]);
                Debug.WriteLine("buffer[1] = " + buffer[1]);
                Debug.WriteLine("buffer[0] = " + buffer[0]);
                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return new byte[8]; ;
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                return _longData.ToString();
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return "0";
            }
        }

        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;

            return true;
        }

        /// <summary>
        /// Divides by ten once per decimal, e.g. 1234 with 2 decimals gives 12.34. With no decimals
        /// the value is returned as is.
        /// </summary>
        public decimal getDecValue()
        {
            decimal ret = (decimal)_longData;
            byte power = _decimals;
            while (power > 0)
            {
                power--;
                ret /= 10;
            }
            return ret;
        }
    }

    //Time  of day - Hour, minute and second
    [Serializable]
    public class TmHMS : MsgContents, IComparable //TimeSpan
    {
        /// <summary>
        /// Time of day. TmHMS.BREAK and TmHMS.BLANK mark a break or a blank instead of a clock
        /// time.
        /// </summary>
        private TimeSpan _theTime;
        /// <summary>
        /// Break marker; it is written as hour byte 0xFF and shown as "Brk".
        /// </summary>
        public static TimeSpan BREAK = TimeSpan.MaxValue;
        public const string BREAK_TXT = "Brk";
        public const byte BREAK_BYTE = 0xFF;

        /// <summary>
        /// Blank marker; it is read from hour byte 0xFE and shown as a single space.
        /// </summary>
        public static TimeSpan BLANK = TimeSpan.MinValue;
        public const string BLANK_TXT = " ";
        public const byte BLANK_BYTE = 0xFE;

        public TmHMS() : base() { }
        public TmHMS(byte[] a_body)
            : base(a_body)
        { }

        /// <summary>
        /// Hours arrive as a byte, so values above 23 are accepted and carried into the TimeSpan's
        /// days.
        /// </summary>
        public TmHMS(byte a_hour, byte a_min, byte a_sec)
            : base()
        {
            _theTime = new TimeSpan(a_hour, a_min, a_sec);
            _loaded = true;
        }

        /// <summary>
        /// DateTime.Parse follows the current culture and throws FormatException on text it cannot
        /// read. Only the time-of-day part is kept.
        /// </summary>
        public TmHMS(string a_timestamp)
            : base()
        {
            _theTime = DateTime.Parse(a_timestamp).TimeOfDay;
            _loaded = true;
        }

        public TmHMS(TimeSpan a_timesp)
            : base()
        {
            _theTime = a_timesp;
            _loaded = true;
        }

        public TimeSpan theTime
        {
            get { return _theTime; }
            set { _theTime = value; }
        }

        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {
            _loaded = true;
            return _loaded;
        }

        /// <summary>
        /// BREAK and BLANK sort after every ordinary time, BLANK before BREAK as their hour bytes
        /// do; two equal sentinels compare as 0. Throws if the argument is not a TmHMS.
        /// </summary>
        public int CompareTo(Object a_obj)
        {
            // The cast throws for any other type. A null argument throws NullReferenceException
            // when inst._theTime is read.
            TmHMS inst = (TmHMS)a_obj;

            if (_theTime == TmHMS.BREAK)
            {
                if (inst._theTime == TmHMS.BREAK)
                    return 0;
                else
                    return 1;
            }
            else if (_theTime == TmHMS.BLANK)
            {
                if (inst._theTime == TmHMS.BLANK)
                    return 0;
                else if (inst._theTime == TmHMS.BREAK)
                    return -1;
                else
                    return 1;
            }
            else
            {
                if (inst._theTime == TmHMS.BLANK)
                    return -1;
                else if (inst._theTime == TmHMS.BREAK)
                    return -1;
            }


            // Two ordinary times compare by their TimeSpan values.
            return this._theTime.CompareTo(inst._theTime);
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if (a_body != null)
            {

                // Bytes are reversed into time_t, and the hour, min and sec fields are then read
                // through time_t's own layout.
                time_t.initial[3] = a_body[0];
                time_t.initial[2] = a_body[1];
                time_t.initial[1] = a_body[2];
                time_t.initial[0] = a_body[3];

                Time_t theTime = time_t.theValue;

                // The blank byte is tested before the break byte; either one bypasses the normal
                // time fields.
                if (theTime.hour == BLANK_BYTE)
                {
                    SetBlank();
                    _loaded = true;
                }
                else if (theTime.hour == BREAK_BYTE)
                {
                    SetBreak();
                    _loaded = true;
                }
                else
                {
                    // A zero days part is implied. An hour byte above 23 carries into days, and
                    // minutes or seconds above 59 carry into the next unit.
                    _theTime = new TimeSpan(
            (int)theTime.hour,
            (int)theTime.min,
            (int)theTime.sec);
                    _loaded = true;
                }
            }
            else
            {
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }
        }

        public TimeSpan getTime()
        {
            return _theTime;
        }

        public virtual double getTimeMin()
        {
            // Total minutes including days and fractions, e.g. 01:30:30 gives 90.5.
            return (double)(_theTime.TotalSeconds / 60.0);
        }

        public virtual double getTimeSec()
        {
            // Total seconds including days, e.g. 01:30:30 gives 5430.
            return (double)(_theTime.TotalSeconds);
        }

        public void SetTime(byte a_hour, byte a_min, byte a_sec)
        {
            _theTime = new TimeSpan(a_hour, a_min, a_sec);
            _loaded = true;
        }

        public void SetBreak()
        {
            _theTime = TmHMS.BREAK;
            _loaded = true;
        }

        public void SetBlank()
        {
            _theTime = TmHMS.BLANK;
            _loaded = true;
        }


        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {
                // Only hours, minutes and seconds are written, so days and sub-second parts are
                // dropped; a break is written as hour 0xFF, and a blank's own hours give 0xFE.
                time_t.theValue.hour = this._theTime == TmHMS.BREAK ? BREAK_BYTE : (byte)this._theTime.Hours;
                // For the break marker, the minute and second bytes come from TimeSpan.MaxValue's
                // own parts.
                time_t.theValue.min = (byte)this._theTime.Minutes;
                time_t.theValue.sec = (byte)this._theTime.Seconds;

                byte[] body = new byte[4];

                // Reversed back out of time_t, the mirror of loadFromByteArray.
                body[0] = time_t.initial[3];
                body[1] = time_t.initial[2];
                body[2] = time_t.initial[1];
                body[3] = time_t.initial[0];

                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return new byte[4]; ;
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                // The markers are checked before any clock formatting.
                if (this._theTime == TmHMS.BLANK)
                {
                    return TmHMS.BLANK_TXT;
                }
                else if (this._theTime == TmHMS.BREAK)
                {
                    return TmHMS.BREAK_TXT;
                }
                else
                {
                    var time1 = _theTime;
                    // A span of 24 hours or more is capped and prints as "23:59:59.9990000".
                    if (time1.TotalHours >= 24)
                    {
                        time1 = TimeSpan.Parse("23:59:59.999");
                    }
                    return (time1).ToString();
                }
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                // Placeholder text for an unloaded time.
                return "00:00:00";
            }
        }


        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;

            return true;
        }

        #region Parts of the time (a trade's hour, minute, second and milliseconds)
        public byte hours
        {
            // Only the hour part is returned, and days are dropped, e.g. 1.02:30:00 gives 2.
            get { return (byte)_theTime.Hours; }
        }

        public byte minutes
        {
            get { return (byte)_theTime.Minutes; }
        }

        public byte seconds
        {
            get { return (byte)_theTime.Seconds; }
        }

        /// <summary>The milliseconds within the second.</summary>
        public ushort timestamp
        {
            get { return (ushort)_theTime.Milliseconds; }
        }

        public void setHours(byte a_hours)
        {
            // Rebuilds with zero days and keeps the other parts. An hour above 23 carries into
            // days again through the TimeSpan constructor.
            _theTime = new TimeSpan(0, a_hours, minutes, seconds, timestamp);
            _loaded = true;
        }

        public void setMinutes(byte a_minutes)
        {
            _theTime = new TimeSpan(0, hours, a_minutes, seconds, timestamp);
            _loaded = true;
        }

        public void setSeconds(byte a_seconds)
        {
            _theTime = new TimeSpan(0, hours, minutes, a_seconds, timestamp);
            _loaded = true;
        }

        public void setTimestamp(ushort a_millis)
        {
            _theTime = new TimeSpan(0, hours, minutes, seconds, a_millis);
            _loaded = true;
        }
        #endregion
    }

    //Time  of day - Hour and minute
    [Serializable]
    public class TmHM : TmHMS
    {
        public TmHM() : base() { }
        public TmHM(byte[] a_body)
            : base(a_body)
        { }

        /// <summary>
        /// Seconds are fixed at 0 for an hour-and-minute time.
        /// </summary>
        public TmHM(byte a_hour, byte a_min)
            : base(a_hour, a_min, 0)
        {
        }

        public TmHM(TimeSpan a_timesp)
            : base(a_timesp)
        {
        }

        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {
            _loaded = true;
            return _loaded;
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if (a_body != null)
            {
                // Bytes are reversed into time_thm, whose layout places hour, min and two spare
                // bytes.
                time_thm.initial[3] = a_body[0];
                time_thm.initial[2] = a_body[1];
                time_thm.initial[1] = a_body[2];
                time_thm.initial[0] = a_body[3];

                Time_thm theTime = time_thm.theValue;

                // Only the break byte is recognised here. A blank byte 0xFE goes to SetTime as
                // hour 254, which is 10 days and 14 hours.
                if (theTime.hour == BREAK_BYTE)
                {
                    SetBreak();
                    _loaded = true;
                }
                else
                {
                    // Seconds on the wire, if any, are dropped; only hour and minute are kept.
                    SetTime(theTime.hour, theTime.min, 0);
                    _loaded = true;
                }

            }
            else
            {
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }
        }


        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {
                // A break is written as hour 0xFF, as the reader takes it.
                time_thm.theValue.hour = this.theTime == TmHM.BREAK ? BREAK_BYTE : (byte)this.theTime.Hours;
                time_thm.theValue.min = (byte)this.theTime.Minutes;
                // The two spare bytes are cleared so they are always sent as zero.
                time_thm.theValue.r_1 = 0;
                time_thm.theValue.r_2 = 0;
                byte[] body = new byte[4];


                body[0] = time_thm.initial[3];
                body[1] = time_thm.initial[2];
                body[2] = time_thm.initial[1];
                body[3] = time_thm.initial[0];

                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return new byte[4]; ;
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                if (this.theTime == TmHM.BREAK)
                {
                    return TmHM.BREAK_TXT;
                }
                else if (this.theTime == TmHM.BLANK)
                {
                    return TmHM.BLANK_TXT;
                }
                else
                {
                    // Shows the hour and minute parts only, with days dropped, e.g. 1.02:30:00
                    // shows "02:30".
                    return this.theTime.ToString(@"hh\:mm");
                }

            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return "00:00";
            }
        }

        public override string ToString()
        {
            // Calls TmHMS's toTextStream directly, so the result has seconds, e.g. "09:30:00"
            // rather than "09:30".
            return base.toTextStream();
        }

        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;

            return true;
        }
    }
    [Serializable]
    // Solar Year, month and day
    public class YrMthD : MsgContents, IComparable //DateTime
    {
        /// <summary>
        /// Date held as a DateTime. Only year, month and day travel in the byte form.
        /// </summary>
        private DateTime _theDate;

        public YrMthD() : base() { }
        public YrMthD(byte[] a_body)
            : base(a_body)
        { }

        public YrMthD(UInt16 a_yr, byte a_month, byte a_day)
            : base()
        {
            // DateTime throws ArgumentOutOfRangeException for an impossible date such as month 13
            // or day 31 in April.
            _theDate = new DateTime(a_yr, a_month, a_day);
        }

        public YrMthD(System.DateTime a_date)
            : base()
        {
            _theDate = a_date;
        }

        public DateTime theDate
        {
            get { return _theDate; }
            set { _theDate = value; }
        }

        public DateTime getDate()
        {
            return _theDate;
        }

        public int CompareTo(Object a_obj)
        {
            // The cast throws for other types. The whole DateTime is compared, including any time
            // part.
            YrMthD inst = (YrMthD)a_obj;
            return this._theDate.CompareTo(inst._theDate);
        }

        public void SetDate(UInt16 a_yr, byte a_month, byte a_day)
        {
            _theDate = new DateTime(a_yr, a_month, a_day);
        }

        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {
            _loaded = true;
            return _loaded;
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if (a_body != null)
            {
                // Bytes are reversed into date_t, and the yr, month and day fields are then read
                // through its layout.
                date_t.initial[3] = a_body[0];
                date_t.initial[2] = a_body[1];
                date_t.initial[1] = a_body[2];
                date_t.initial[0] = a_body[3];

                Date_t theDate = date_t.theValue;

                // Field values that do not form a valid date make DateTime throw
                // ArgumentOutOfRangeException.
                _theDate = new DateTime(
            (int)theDate.yr,
            (int)theDate.month,
            (int)theDate.day);
                _loaded = true;
            }
            else
            {
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }
        }


        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {
                // Writes eight little-endian bytes: the uint count of seconds since the Unix
                // epoch, then the year (two bytes), month and day. A date one day after the epoch
                // starts with 80 51 01 00 (86400).
                DateTime system = new DateTime(1970, 1, 1);
                TimeSpan timespan = _theDate - system;

                date_t.theValue.yr = (ushort)_theDate.Year;
                date_t.theValue.month = (byte)this._theDate.Month;
                date_t.theValue.day = (byte)this._theDate.Day;
                date_t.theValue.epoch = (uint)timespan.TotalSeconds;

                byte[] body = new byte[8];
                uint epoch = (uint)timespan.TotalSeconds;
                body[0] = (byte)epoch;
                body[1] = (byte)(epoch >> 8);
                body[2] = (byte)(epoch >> 16);
                body[3] = (byte)(epoch >> 24);
                ushort year = (ushort)this._theDate.Year;
                body[4] = (byte)year;
                body[5] = (byte)(year >> 8);
                body[6] = (byte)this._theDate.Month;
                body[7] = (byte)this._theDate.Day;
                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return new byte[8];
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                if (_theDate.Year == TmHMS.BREAK.Days)
                {
                    return TmHMS.BREAK_TXT;
                }
                else if (_theDate.Year == TmHMS.BLANK.Days)
                {
                    return TmHMS.BLANK_TXT;
                }
                else
                {
                    // ToShortDateString follows the current culture, so the text differs between
                    // machines.
                    return _theDate.ToShortDateString();
                }
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                // Placeholder text for an unloaded date.
                return "1111/11/11";
            }
        }

        public string toTextStream(string a_fmt)
        {
            if (_loaded)
            {
                if (_theDate.Year == TmHMS.BREAK.Days)
                {
                    return TmHMS.BREAK_TXT;
                }
                else if (_theDate.Year == TmHMS.BLANK.Days)
                {
                    return TmHMS.BLANK_TXT;
                }
                else
                {
                    // a_fmt is any standard or custom DateTime format string.
                    return _theDate.ToString(a_fmt);
                }
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return "1111/11/11";
            }
        }

        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;

            return true;
        }

    }

    [Serializable]
    //Encoded char struct of Month and days
    public class MthDate : YrMthD
    {
        /// <summary>
        /// Fixed year for every month-day value, so CompareTo and the inherited date logic all work
        /// as if in that year.
        /// </summary>
        ushort defaultYr = 2015;

        public MthDate() : base() { }
        public MthDate(byte[] a_body)
            : base(a_body)
        { }

        public MthDate(byte a_month, byte a_day)
            : base()
        {
            SetDate(a_month, a_day);
        }

        public void SetDate(byte a_month, byte a_day)
        {
            base.SetDate(defaultYr, a_month, a_day);
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            // Only two bytes are read, reversed into month_day_t. There is no null check here, so
            // a null body throws.
            month_day_t.initial[1] = a_body[0];
            month_day_t.initial[0] = a_body[1];

            Month_day_t theDate = month_day_t.theValue;

            // Since 2015 is not a leap year, month 2 day 29 throws ArgumentOutOfRangeException.
            base.SetDate(defaultYr,
        (byte)theDate.month,
        (byte)theDate.day);
            _loaded = true;
        }


        //write the object contents to byte stream
        public override byte[] toByte()
        {
            if (_loaded)
            {

                // Only month and day are sent, as two bytes in the reverse of month_day_t's order.
                month_day_t.theValue.month = (byte)this.theDate.Month;
                month_day_t.theValue.day = (byte)this.theDate.Day;

                byte[] body = new byte[2];

                body[0] = month_day_t.initial[1];
                body[1] = month_day_t.initial[0];

                return body;
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return new byte[2];
            }
        }

        public override string toTextStream()
        {
            if (_loaded)
            {
                if (theDate.Year == TmHMS.BREAK.Days)
                {
                    return TmHMS.BREAK_TXT;
                }
                else if (theDate.Year == TmHMS.BLANK.Days)
                {
                    return TmHMS.BLANK_TXT;
                }
                else
                {
                    // The escaped slash keeps a literal '/' whatever the culture's date separator,
                    // e.g. "03/07".
                    return theDate.ToString(@"MM\/dd");
                }
            }
            else
            {
                Debug.WriteLine("_loaded =false");
                return "11/11";
            }
        }


        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;

            return true;
        }

    }

    [Serializable]
    //describes a order book entry
    public class OrdBkEnt
    {
        private byte _position;
        /// <summary>
        /// Compressed quantity. isChanged compares only this word.
        /// </summary>
        private UInt32 _encoded;
        private UInt32 _orders;
        private UInt64 _quantity;
        private Int32 orderK;
        private Int32 orderF;
        private Int32 qtyK;
        private Int32 qtyF;
        public OrdBkEnt() { }
        /// <summary>
        /// Loads the fields, then encode() recomputes _encoded from the decoded quantity, replacing
        /// the raw word that was read.
        /// </summary>
        public OrdBkEnt(byte[] a_body)
        {
            _quantity = 0;
            _encoded = 0;
            _position = 0;
            _orders = 0;
            loadFromByteArray(a_body);
            encode();
        }

        /// <summary>
        /// _encoded is derived from a_shares right away, so isChanged works on a freshly built
        /// entry.
        /// </summary>
        public OrdBkEnt(byte a_pos, UInt32 a_orders, UInt64 a_shares)
        {
            _quantity = a_shares;
            _orders = a_orders;
            _position = a_pos;

            encode();
        }

        //  Need to be careful about Endian with this function
        public void loadFromByteArray(byte[] a_body)
        {
            // Layout read: bytes 0-3 hold the compressed orders and byte 4 the position. Bytes
            // 8-11 hold the compressed shares. The words are copied unreversed, and a_body needs
            // at least 12 bytes.
            System.Array.Copy(a_body, 0, ordclass_t1.initial, 0, 4);
            int value = ordclass_t1.theValue;
            orders = (uint)(PriceFeedPelvodex.qtyFromKMB(value));
            System.Array.Copy(a_body, 8, smsHdr_t1.initial, 0, 4);
            int shares = smsHdr_t1.value;
            quantity = (uint)(PriceFeedPelvodex.qtyFromKMB(shares));
            // This raw word lasts only until encode() runs in the byte-array constructor.
            _encoded = (uint)shares;

            _position = a_body[4];
        }

        public byte position
        {
            get { return _position; }
            set { _position = value; }
        }

        public UInt32 encoded
        {
            get { return _encoded; }
        }

        public UInt32 orders
        {
            get { return _orders; }
            set { _orders = value; }
        }

        public UInt64 quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }



        /// <summary>
        /// _encoded is not refreshed; call encode() afterwards so isChanged sees the new quantity.
        /// </summary>
        public void setValues(byte a_pos, UInt32 a_orders, UInt64 a_qty)
        {
            _position = a_pos;
            _orders = a_orders;
            _quantity = a_qty;
        }

        /// <summary>
        /// Sets the compressed word directly, leaving orders and quantity as they were.
        /// </summary>
        public void setValues(byte a_pos, UInt32 a_encoded)
        {
            _position = a_pos;
            _encoded = a_encoded;
        }

        public void encode()
        {
            _encoded = this.qtyToKMB();
        }

        public void decode()
        {
        }

        private UInt32 qtyToKMB()
        {
            UInt32 ret;

            ret = PriceFeedPelvodex.qtyToKMB(_quantity);

            return ret;
        }

        private UInt32 orderToKMB(UInt32 a_orders)
        {
            return a_orders;
        }
     
        public byte[] toByte()
        {
            // Four bytes holding only the orders word, in ordclass_t1's byte order. Position and
            // quantity are not included.
            byte[] body = new byte[4] { 0, 0, 0, 0 };

            ordclass_t1.theValue = (int)orderToKMB(_orders);
            Array.Copy(ordclass_t1.initial, body, 4);

            smsHdr_t1.value = (int)_encoded;
            return body;
        }

        public string toTextStream()
        {
            // Shows the position with the compressed forms of orders and quantity, not the plain
            // counts.
            return _position.ToString() + ": "
                + PriceFeedPelvodex.qtyToKMB(_orders) + "/"
                + PriceFeedPelvodex.qtyToKMB(_quantity);
        }

        public bool isChanged(OrdBkEnt a_ordBkEnt)
        {
            // Only the compressed quantity is compared, so a change in orders or position alone,
            // or a quantity change that compresses to the same word, counts as unchanged.
            return _encoded != a_ordBkEnt._encoded;
        }
    }

    //describes a order book
    [Serializable]
    public class OrderBk : MsgContents
    {
        /// <summary>
        /// Entries keyed by book position, so iteration runs in position order.
        /// </summary>
        private SortedDictionary<Int32, OrdBkEnt> _entries;

        public OrderBk() : base() { }
        public OrderBk(byte[] a_body)
            : base(a_body)
        { }

        public OrderBk(SortedDictionary<Int32, OrdBkEnt> a_entries)
        {
            // Keeps the caller's dictionary itself, so later changes through either reference are
            // seen by both.
            _entries = a_entries;
            _loaded = true;
        }

        public int count
        {
            get { return _entries.Count; }
        }

        public UInt64 getTotalQty()
        {
            UInt64 ret = 0;

            foreach (KeyValuePair<Int32, OrdBkEnt> row in _entries)
            {
                // Quantities added as UInt64.
                ret += row.Value.quantity;
            }
            return ret;
        }

        public UInt32 getTotalOrders()
        {
            UInt32 ret = 0;

            foreach (KeyValuePair<Int32, OrdBkEnt> row in _entries)
            {
                // Order counts are added in UInt32, which wraps on overflow under default
                // unchecked arithmetic.
                ret += row.Value.orders;
            }
            return ret;
        }

        public SortedDictionary<Int32, OrdBkEnt> entries
        {
            get { return _entries; }
            set { _entries = value; }
        }

        //putEntry overrwrite the same position if it already exists
        public bool putEntry(OrdBkEnt a_entry)
        {
            // With no dictionary nothing is stored, and the book is marked as not loaded.
            if (_entries == null)
            {
                _loaded = false;
                return false;
            }

            // An entry at an existing position replaces the old one, so positions stay unique.
            if (_entries.ContainsKey(a_entry.position))
            {
                _entries.Remove(a_entry.position);
            }
            _entries.Add(a_entry.position, a_entry);
            _loaded = true;
            return _loaded;
        }

        public bool putEntries(SortedDictionary<Int32, OrdBkEnt> a_entries)
        {
            if (_entries == null)
            {
                _loaded = false;
                return false;
            }
            // The result is the flag left by the last putEntry; an empty a_entries returns the
            // current flag.
            foreach (var row in a_entries)
            {
                this.putEntry(row.Value);
            }

            return _loaded;
        }

        public OrdBkEnt getEntry(byte a_pos)
        {
            // The bound treats positions as 0 to Count-1. An empty book returns null for any
            // position, and a missing key inside that range throws KeyNotFoundException.
            if ((_entries == null) || (a_pos > _entries.Count - 1))
            {
                _loaded = false;
                return null;
            }

            return _entries[a_pos];
        }

        public bool delEntry(byte a_pos)
        {
            // Same bound as getEntry. Removing a position that is absent is silent, and the result
            // is the current flag.
            if ((_entries == null) || (a_pos > _entries.Count - 1))
            {
                _loaded = false;
                return false;
            }

            _entries.Remove(a_pos);
            return _loaded;
        }

        public void clear()
        {
            _entries.Clear();
        }
        // container of contents, later for serialization/deserialization
        public override bool init(object a_obj)
        {
            // The cast throws for other types. Entries are added onto the existing ones, and the
            // book is marked loaded even if putEntries had no dictionary.
            SortedDictionary<Int32, OrdBkEnt> bkEnt = (SortedDictionary<Int32, OrdBkEnt>)a_obj;

            this.putEntries(bkEnt);

            _loaded = true;
            return _loaded;
        }

        public override int getByteLength()
        {
            // One byte plus five per entry, e.g. three entries give 16.
            return 1 + _entries.Count * 5;
        }

        //load the byte stream to MsgContents
        public override void loadFromByteArray(byte[] a_body)
        {
            if ((a_body != null))
            {
                // Each load starts a new dictionary, so entries from a previous body are dropped.
                _entries = new SortedDictionary<Int32, OrdBkEnt>();

                //all entries are packed into the byte stream
                OrdBkEnt[] ords = new OrdBkEnt[a_body.Length / 10];

                byte[] body = new byte[4];

                UInt32 temp;
                byte i;

                // Each entry takes ten bytes and leftover bytes are ignored, e.g. a 25-byte body
                // gives two entries. Entries with the same position byte replace one another.
                for (i = 0; i < (a_body.Length) / 10; i++)
                {
                    ords[i] = new OrdBkEnt(new byte[] { a_body[i*10] , a_body[i*10+1], a_body[i*10+2],
                      a_body[i*10+3], a_body[i*10+4], a_body[i*10+5]
                      , a_body[i*10+6], a_body[i*10+7], a_body[i*10+8], a_body[i*10+9]});
                    this.putEntry(ords[i]);
                }
                _loaded = true;
            }
            else
            {
                // A null body clears the existing dictionary in place.
                _entries.Clear();
                Debug.WriteLine("(str == null)");
                _loaded = false;
            }

        }

        //write the object contents to byte stream
        public override byte[] toByte()
        {
            // An empty book gives null rather than an empty array.
            if (_entries.Count == 0)
            {
                return null;
            }

            // Five bytes per entry in position order: the position byte, then the entry's four
            // toByte bytes reversed.
            byte[] body = new byte[(5 * _entries.Count)];
            byte[] buff = new byte[5];
            byte i=0;
            foreach (var row in _entries)
            {
                buff = row.Value.toByte();
                body[(5 * i)]  = row.Value.position;
                body[1 + (5 * i)] = buff[3];
                body[2 + (5 * i)] = buff[2];
                body[3 + (5 * i)] = buff[1];
                body[4 + (5 * i)] = buff[0];

                ++i;
            }

            Debug.WriteLine("(byte[] body = " + body);
            return body;
        }

        public override string toTextStream()
        {
            if ((_entries == null) || (_entries.Count == 0))
            {
                return "";
            }

            // A header line "N bid(s)", then one line per entry. Each line ends in a line feed
            // followed by a space.
            string strRet = "" + this._entries.Count + " bid(s)" + "\x0A ";
            foreach (var row in _entries)
            {
                strRet += row.Value.toTextStream() + "\x0A ";
            }

            return strRet;
        }

        //check if the passed object is changed
        public override bool isChanged(Object a_obj)
        {
            if (_loaded == false) return false;
            int i = 0;
            bool ret;

            // A different entry count is reported as changed without comparing entries.
            if (this._entries.Count != ((OrderBk)a_obj)._entries.Count)
                return true;

            ret = false;

            // Entries are looked up by keys 0 to Count-1, so a book whose positions do not run
            // from 0 throws KeyNotFoundException.
            for (i = 0; i < this._entries.Count; i++)
            {
                ret = this._entries[i].isChanged(((OrderBk)a_obj)._entries[i]);
                if (ret)
                    break;
            }
            return ret;
        }

        //get updated order book entries
        public OrderBk getDiff(OrderBk a_orderBk)
        {
            // Null means no diff can be made: this book is not loaded, either book is empty, or
            // the counts differ.
            if (!_loaded || (_entries.Count == 0) || (a_orderBk._entries.Count == 0)) return null;
            if (_entries.Count != a_orderBk._entries.Count) return null;

            OrderBk retDiff = new OrderBk(new SortedDictionary<Int32, OrdBkEnt>());

            // Collects a_orderBk's entries whose position is new to this book or whose compressed
            // quantity differs. The result holds a_orderBk's own entry objects.
            foreach (var row in a_orderBk._entries)
            {
                if (!_entries.Keys.Contains(row.Key))
                {
                    retDiff.putEntry(row.Value);
                }
                else
                {
                    if (row.Value.isChanged(_entries[row.Key]))
                    {
                        retDiff.putEntry(row.Value);
                    }
                }
            }

            return retDiff;
        }
    }

    //describes a order book entry
    [Serializable]
    public class OrdBkEntP
    {
        /// <summary>
        /// Price as a raw integer, with no scale applied.
        /// </summary>
        private Int32 _price;
        private OrdBkEnt _entry;
        public OrdBkEntP()
        {
        }

        public OrdBkEntP(Int32 a_price, byte a_pos, UInt32 a_order, UInt64 a_qty)
        {
            _price = a_price;

            _entry = new OrdBkEnt(a_pos, a_order, a_qty);
        }

        public OrdBkEntP(byte[] a_body)
        {
            loadFromByteArray(a_body);
        }
        public Int32 price
        {
            get { return _price; }
            set { _price = value; }

        }
        public OrdBkEnt entry
        {
            get { return _entry; }
            set { _entry = value; }
        }

        public void loadFromByteArray(byte[] a_body)
        {
            // The entry is parsed from the leading bytes. The price is read at offset 12 in
            // machine byte order, so the body needs at least 16 bytes.
            _entry = new OrdBkEnt(a_body);
            _price = BitConverter.ToInt32(a_body, 12);
        }

        //write the object contents to byte stream
        public byte[] toByte()
        {
            // Sixteen bytes: the entry's four bytes at 0, zeros from 4 to 11, then the price word
            // from inti at 12.
            byte[] body = new byte[16];

            byte[] entryBody = _entry.toByte();
            Array.Copy(entryBody, body, entryBody.Length);
            inti.value = _price;
            Array.Copy(inti.initial, 0, body, 12, 4);
            return body;
        }

        public string toTextStream()
        {
            string strRet = ("Price:" + _price
              + " " + _entry.toTextStream() + "\x0A  ");
            return strRet;
        }


        #region Book position, quantity and comparison
        /// <summary>Bytes of an encoded entry (toByte: the entry, then the price at 12).</summary>
        public const int byteLength = 16;

        public byte pos
        {
            // Reads through _entry, so it throws if no entry has been set.
            get { return _entry.position; }
        }

        public UInt64 quantity
        {
            get { return _entry.quantity; }
        }

        public string toNiceFormat()
        {
            // Plain counts rather than compressed ones, e.g. "500 @ 1234 (3 orders)".
            return _entry.quantity + " @ " + _price + " (" + _entry.orders + " orders)";
        }

        /// <summary>True when a_other differs in position, price, orders or quantity.</summary>
        public bool isChanged(OrdBkEntP a_other)
        {
            // Null counts as changed. Decoded fields are compared here, unlike OrdBkEnt.isChanged,
            // which looks only at the compressed word.
            return a_other == null || _price != a_other._price || _entry.position != a_other._entry.position
                || _entry.orders != a_other._entry.orders || _entry.quantity != a_other._entry.quantity;
        }
        #endregion
    }
}
